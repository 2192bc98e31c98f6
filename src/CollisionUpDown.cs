/*
 * After two seconds this obstacle becomes a trigger, then sends FallUpDown to any player touching
 * it, whether jumping or crouching.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CollisionUpDown : MonoBehaviour {
	
	IEnumerator Start (){
	yield return new WaitForSeconds(2);
	Destroy(rigidbody);
	collider.isTrigger = true;
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag == "Player")
		other.SendMessage("FallUpDown", SendMessageOptions.DontRequireReceiver);
	}
	
}
