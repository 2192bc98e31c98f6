/*
 * Forces this object's world rotation back to zero every frame, overriding any rotation inherited
 * from a parent.
 */
using UnityEngine;

[System.Serializable]
public class LockAngles : MonoBehaviour {
	
	public virtual  void Start () {
	}
	
	/// <summary>
	/// The axes are zeroed one at a time, and each write is read back before the next. The end
	/// result is all three angles at zero.
	/// </summary>
	public virtual  void Update () {
		Vector3 anglesX = this.transform.eulerAngles;
		anglesX.x = 0;
		this.transform.eulerAngles = anglesX;
		Vector3 anglesY = this.transform.eulerAngles;
		anglesY.y = 0;
		this.transform.eulerAngles = anglesY;
		Vector3 anglesZ = this.transform.eulerAngles;
		anglesZ.z = 0;
		this.transform.eulerAngles = anglesZ;
	}
	
}
