/*
 * Spawns the prefab chosen by Controller.Player as a child of this object, and keeps this object's
 * Z rotation at zero.
 */
using UnityEngine;

[System.Serializable]
public class Player_Emitter : MonoBehaviour {
	
	public GameObject[] player;
	
	public virtual  void Start () {
		// Controller.Player counts from 1, so a value of 1 picks player[0].
		GameObject playerInstance = (GameObject)Instantiate(player[Controller.Player - 1]);
		playerInstance.transform.parent = this.transform;
	}
	
	public virtual  void Update () {
		Vector3 angles = this.transform.eulerAngles;
		angles.z = 0;
		this.transform.eulerAngles = angles;
	}
	
}
