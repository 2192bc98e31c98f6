/*
 * Moves the object forward along its own facing at 80 units per second, then destroys it 0.8
 * seconds after it starts.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Bullet : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		transform.Translate(Vector3.forward * 80 * Time.deltaTime);
	}
}
