/*
 * SkidMark spawns a copy of the skidMark prefab at this object's position and parents it here.
 */
using UnityEngine;

[System.Serializable]
public class SkidEmitter : MonoBehaviour {
	
	public GameObject skidMark;
	
	public virtual  void SkidMark () {
		GameObject mark = (GameObject)Instantiate(this.skidMark);
		mark.transform.position = this.transform.position;
		mark.transform.parent = this.transform;
	}
	
}
