/*
 * On start, spawns one randomly chosen roadblock prefab, index 0 to roadblockQTY minus 1, at this
 * emitter's position and rotation.
 */
using UnityEngine;

[System.Serializable]
public class RoadBlock_Emitter : MonoBehaviour {
	
	public GameObject[] roadblock;
	public int roadblockQTY = 3;
	
	void Start(){
		
	GameObject objs = Instantiate (roadblock[Random.Range(0, roadblockQTY)]) as GameObject;
	objs.transform.position = transform.position;
	objs.transform.rotation = transform.rotation;
	
	}
	
}
