/*
 * Forces this object's world rotation back to zero every frame, so it stays flat whatever its
 * parent does.
 */
using UnityEngine;

[System.Serializable]
public class PlayerShadow : MonoBehaviour {
	
	public virtual  void Start () {
	}
	
	/// <summary>
	/// Each axis is cleared in turn from a fresh read of eulerAngles, leaving a rotation of (0, 0,
	/// 0).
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
