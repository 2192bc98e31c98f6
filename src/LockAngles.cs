using UnityEngine;

[System.Serializable]
public class LockAngles : MonoBehaviour {
	
	public LockAngles()
    {
    }
	
	public virtual  void Start () {
	}
	
	/// <summary>
	/// The rotation is pinned to world zero every frame, whatever the parent does.
	/// </summary>
	public virtual  void Update () {
		int xAngle = 0;
		Vector3 anglesX = this.transform.eulerAngles;
		float assignedX = anglesX.x = (float)xAngle;
		this.transform.eulerAngles = anglesX;
		int yAngle = 0;
		Vector3 anglesY = this.transform.eulerAngles;
		float assignedY = anglesY.y = (float)yAngle;
		this.transform.eulerAngles = anglesY;
		int zAngle = 0;
		Vector3 anglesZ = this.transform.eulerAngles;
		float assignedZ = anglesZ.z = (float)zAngle;
		this.transform.eulerAngles = anglesZ;
	}
	
	public virtual  void Main () {
	}
	
}
