/*
 * While Controller.canPlay is true, sets this object's X angle to a random whole degree each
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class RotateWheels : MonoBehaviour {
	
	public virtual  void Update () {
		if(Controller.canPlay == true)
		{
			// The integer Range excludes its upper bound, so the angle runs from 299 to 313.
			int randomAngle = Random.Range(299, 314);
			Vector3 angles = this.transform.eulerAngles;
			angles.x = randomAngle;
			this.transform.eulerAngles = angles;
		}
	}
	
}
