/*
 * Keeps the body from rolling by linking the suspension of two wheels. Each physics step it
 * measures how far each wheel's spring is compressed. It then pushes the two sides of this
 * object's rigidbody toward equal travel.
 */
using UnityEngine;

[System.Serializable]
public class Antiroll_Bar : MonoBehaviour {
	
	public WheelCollider WheelL;
	
	public WheelCollider WheelR;
	
	public float AntiRoll;
	
	public Antiroll_Bar()
    {
        AntiRoll = 5000f;
    }
	
	public virtual  void Update () {
	}
	
	public virtual  void FixedUpdate () {
		WheelHit hit;
		hit = default(WheelHit);
		float travelL = 1f;
		float travelR = 1f;
		bool groundedL = WheelL.GetGroundHit(out hit);
		if(groundedL)
		{
			// Travel is the hit depth below the wheel minus its radius, as a fraction of
			// suspensionDistance. A hit 0.8 below with radius 0.3 and distance 0.5 gives 1, which
			// is fully extended. A wheel in the air keeps 1.
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		}
		bool groundedR = WheelR.GetGroundHit(out hit);
		if(groundedR)
		{
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		}
		// If travelL is 0.4 and travelR is 0.8, the force is -2000. This pushes the more
		// compressed left side up and the right side down.
		float antiRollForce = (travelL - travelR) * AntiRoll;
		if(groundedL)
		{
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
		}
		if(groundedR)
		{
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
		}
	}
	
}
