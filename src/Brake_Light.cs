/*
 * Shows this object's renderer only while the shared Player.braking flag is set, and clears that
 * flag at start.
 */
using UnityEngine;

[System.Serializable]
public class Brake_Light : MonoBehaviour {
	
	public virtual  void Start () {
		Player.braking = false;
	}
	
	public virtual  void Update () {
		if(!Player.braking)
		{
			renderer.enabled = false;
		}
		if(Player.braking)
		{
			renderer.enabled = true;
		}
	}
	
}
