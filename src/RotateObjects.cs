/*
 * Spins this object about one world Euler axis at rotationSpeed degrees per second. The angle
 * string picks the axis.
 */
using UnityEngine;

[System.Serializable]
public class RotateObjects : MonoBehaviour {
	
	public string angle;
	
	public int rotationSpeed;
	
	public RotateObjects()
    {
        rotationSpeed = 160;
    }
	
	public virtual  void Update () {
		// angle must be exactly "X", "Y" or "Z", and case matters. Any other value leaves the
		// object still.
		if(angle == "X")
		{
			// At 160 degrees per second and 60 frames per second, the angle grows by about 2.7
			// degrees each frame.
			float newX = this.transform.eulerAngles.x + (this.rotationSpeed * Time.deltaTime);
			Vector3 anglesX = this.transform.eulerAngles;
			anglesX.x = newX;
			this.transform.eulerAngles = anglesX;
		}
		if(angle == "Y")
		{
			float newY = this.transform.eulerAngles.y + (this.rotationSpeed * Time.deltaTime);
			Vector3 anglesY = this.transform.eulerAngles;
			anglesY.y = newY;
			this.transform.eulerAngles = anglesY;
		}
		if(angle == "Z")
		{
			float newZ = this.transform.eulerAngles.z + (this.rotationSpeed * Time.deltaTime);
			Vector3 anglesZ = this.transform.eulerAngles;
			anglesZ.z = newZ;
			this.transform.eulerAngles = anglesZ;
		}
	}
	
}
