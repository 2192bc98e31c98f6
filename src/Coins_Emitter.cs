/*
 * After an initial wait of Interval seconds, spawns a random prefab from money in a loop. Each
 * spawn is placed at this object's x and z and keeps the prefab's own y. The whole parent object
 * is removed once Controller.gameMode becomes 4.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Coins_Emitter : MonoBehaviour
{
	public GameObject[] money;
	public int moneyQTY = 3;
	public float Interval = 1f;

	public int IntervalA = 1;
	public int IntervalB = 2;
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(Interval);
		StartCoroutine(Emitter());
	}
	
	public virtual void Update()
	{
		if (Controller.gameMode == 4)
			Destroy(transform.parent.gameObject);
	}
	
	public virtual IEnumerator Emitter()
	{
		while (true)
		{
			// Integer Random.Range never returns its maximum, so the index runs from 0 to moneyQTY
			// - 1.
			GameObject clone = (GameObject)(Instantiate(money[UnityEngine.Random.Range(0, moneyQTY)]));
			Vector3 position = clone.transform.position;
			position.x = transform.position.x;
			clone.transform.position = position;

			position = clone.transform.position;
			position.z = transform.position.z;
			clone.transform.position = position;
		
		// Both bounds are integers, so the defaults of 1 and 2 always give a wait of exactly 1
		// second.
		yield return new WaitForSeconds(UnityEngine.Random.Range(IntervalA, IntervalB));
		}
	}
}
