/*
 * After Controller.crashed is set, slides this object forward along its local Z at 4 units per
 * second until it reaches crashed_Z.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Point : MonoBehaviour {
	
	private float crashed_Z;
	
	public Camera_Point()
    {
        crashed_Z = 8f;
    }
	
	public virtual  void Start () {
	}
	
	public virtual  void Update () {
		if(Controller.crashed)
		{
			// Once z is at or past 8 it stops. The last step can overshoot by up to 4 times
			// deltaTime.
			if(transform.localPosition.z >= crashed_Z)
			{
			}
			else
			{
				float newZ = this.transform.localPosition.z + (4 * Time.deltaTime);
				Vector3 localPosition = this.transform.localPosition;
				localPosition.z = newZ;
				this.transform.localPosition = localPosition;
			}
		}
	}
	
}
