/*
 * A brief burst effect that grows 2 units per second on each axis and destroys itself after 0.16
 * seconds, ending about 0.32 larger per axis.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Star : MonoBehaviour {
	
	IEnumerator Start (){
	yield return new WaitForSeconds (0.16f);
	Destroy(gameObject);
	}
	
	
	void Update(){
		
	Vector3 scale = transform.localScale;
	scale.x = transform.localScale.x + 2 * Time.deltaTime;
	transform.localScale = scale;
	scale = transform.localScale;
	scale.y = transform.localScale.y + 2 * Time.deltaTime;
	transform.localScale = scale;
	scale = transform.localScale;
	scale.z = transform.localScale.z + 2 * Time.deltaTime;
	transform.localScale = scale;
		
	}
	
}
