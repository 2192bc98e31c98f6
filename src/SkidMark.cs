/*
 * Slides this object toward world -Z at 10 units per second every frame.
 */
using UnityEngine;

[System.Serializable]
public class SkidMark : MonoBehaviour {
	
	public virtual  void Start () {
	}
	
	public virtual  void Update () {
		float newZ = this.transform.position.z - (10 * Time.deltaTime);
		Vector3 position = this.transform.position;
		position.z = newZ;
		this.transform.position = position;
	}
	
}
