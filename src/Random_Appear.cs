/*
 * Destroys this object at start about two times in nine, so it appears only sometimes.
 */
using UnityEngine;

[System.Serializable]
public class Random_Appear : MonoBehaviour {

	public virtual  void Start () {
		// The integer Range returns 1 to 9, and only 1 and 2 pass the test.
		if(Random.Range(1, 10) < 3)
		{
			Destroy(this.gameObject);
		}
	}
	
}
