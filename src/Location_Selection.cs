/*
 * On start, destroys any existing object named "level" and takes that name itself.
 */
using UnityEngine;

[System.Serializable]
public class Location_Selection : MonoBehaviour {

	public void Start() 
	{
		Destroy (GameObject.Find("level"));	
		transform.name = ("level");
	}
}
