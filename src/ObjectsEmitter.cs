/*
 * Spawns a random prefab at this emitter's x and z on a repeating timer. Start waits, Emitter
 * spawns and restarts Start, and the loop ends once Controller.crashed is true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectsEmitter : MonoBehaviour {
	
	// Emitter
	public GameObject[] @object;
	public int objectQTY = 1;
	
	public float Interval = 1;
	public float Interval01 = 1;
	public float Interval02 = 1;
	
	IEnumerator Start (){
	yield return new WaitForSeconds (Interval);
	Emitter();
	}
	
	void Emitter (){
		if(Controller.crashed == false){
	// Integer Range excludes its top, so the index runs from 0 to objectQTY minus 1.
	GameObject o_Print = Instantiate (@object[Random.Range(0, objectQTY)]) as GameObject;
	Vector3 o_Position = o_Print.transform.position;
	o_Position.x = transform.position.x;
	o_Position.z = transform.position.z;
	o_Print.transform.position = o_Position;
	StartCoroutine(Start());
		}
	}
	
	void Update(){
		// Rerolled every frame; each wait uses the value current when Start begins.
		Interval = Random.Range(Interval01, Interval02);
	}
	
}
