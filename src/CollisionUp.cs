/*
 * After two seconds, removes this obstacle's rigidbody and makes its collider a trigger, then
 * crashes a player touching it unless crouching.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CollisionUp : MonoBehaviour {
	
	IEnumerator Start (){
	yield return new WaitForSeconds(2);
	Destroy(rigidbody);
	collider.isTrigger = true;
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player" && Player_Handle.crouching != true)
		other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
	}
	
}
