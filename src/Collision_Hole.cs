/*
 * Removes this trigger object when a Player-tagged collider stays inside it while
 * Player_Handle.jumping is false.
 */
using UnityEngine;

[System.Serializable]
public class Collision_Hole : MonoBehaviour {
	
	public virtual  void OnTriggerStay ( Collider other  ) {
		if(other.tag == "Player" && !Player_Handle.jumping)
		{
			Destroy(this.gameObject);
		}
	}
	
}
