/*
 * Keeps the camera behind and above target. Each LateUpdate it eases its yaw and height toward the
 * target's, then places itself distance units behind along that eased yaw and turns to look at the
 * target. Running in LateUpdate means it uses the target's position after this frame's updates.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	
	public float distance;
	
	public float height;
	
	public float heightDamping;
	
	public float rotationDamping;
	
	public SmoothFollow()
    {
        distance = 10f;
        height = 5f;
        heightDamping = 2f;
        rotationDamping = 3f;
    }
	
	public virtual  void Update () {
	}
	
	public virtual  void LateUpdate () {
		// With no target assigned, the camera stays where it is.
		if(!target)
		{
			return;
		}
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Damping times deltaTime is the fraction of the gap closed. With a damping of 3 and a
		// step of 0.02 s, 6% of the gap closes each frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// Only yaw is used, so the offset stays level whatever the target's pitch or roll.
		transform.position = transform.position - currentRotation * Vector3.forward * distance;
		Vector3 position = this.transform.position;
		position.y = currentHeight;
		this.transform.position = position;
		transform.LookAt(target);
	}
	
}
