/*
 * Moves this object along world +Z every frame at speed units per second.
 */
using UnityEngine;

[System.Serializable]
public class Objects_Speed : MonoBehaviour {
	
	public float speed;
	
	public Objects_Speed()
    {
        speed = 20;
    }
	
	public virtual  void Start () {
		// Start replaces the constructor default and any Inspector value, so the object starts
		// moving at 10.
		this.speed = 10;
	}
	
	public virtual  void Update () {
		float newZ = this.transform.position.z + (this.speed * Time.deltaTime);
		Vector3 position = this.transform.position;
		position.z = newZ;
		this.transform.position = position;
	}
	
}
