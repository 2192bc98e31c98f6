/*
 * Names its object Player_Object at start so lookups by that name find it.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Object : MonoBehaviour
{
	public GameObject player;
	
	public virtual void Start()
	{
		gameObject.name = "Player_Object";
	}
}
