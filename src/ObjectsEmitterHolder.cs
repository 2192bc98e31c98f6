/*
 * Keeps this holder a fixed distance ahead of the object named Player along z, and every half
 * second moves its x to one of four preset lanes. Start and Restart call each other, forming an
 * endless loop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectsEmitterHolder : MonoBehaviour {
	
	public float position01 = 0.1f;
	public float position02 = 0.1f;
	public float position03 = 0.1f;
	public float position04 = 0.1f;
	
	
	public GameObject player; 
	public float distanceFromPlayer = 1;
	
	void Start(){
		
		player = GameObject.Find("Player");
		
		StartCoroutine(Restart());
		
	}
	
	void Update(){
		Vector3 position = transform.position;
		// Only z follows the player; x is left to the lane picks in Restart.
		position.z = player.transform.position.z + distanceFromPlayer;
		transform.position = position;
	}
	
	IEnumerator Restart(){
		
		// Integer Range excludes the top, so xRange is 1 to 4 and exactly one branch runs.
		var xRange = Random.Range(1, 5);
		Vector3 position;
		
		if(xRange == 1){
		position = transform.position;
		position.x = position01;
		transform.position = position;
		}
		if(xRange == 2){
		position = transform.position;
		position.x = position02;
		transform.position = position;
		}
		if(xRange == 3){
		position = transform.position;
		position.x = position03;
		transform.position = position;
		}
		if(xRange == 4){
		position = transform.position;
		position.x = position04;
		transform.position = position;
		}
		
		yield return new WaitForSeconds (0.5f);
		// Calling Start again launches a fresh Restart coroutine, so the lane changes every 0.5
		// seconds.
		Start();
	}
	
	
}
