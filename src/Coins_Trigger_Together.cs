/*
 * A coin that survives spawning only half the time, and is then collected like a single coin, only
 * when a jumping player enters it.
 */
using System;
using UnityEngine;

[Serializable]
public class Coins_Trigger_Together : MonoBehaviour
{
    public virtual void Start()
    {
        // Integer Range excludes 10, so of the values 0 to 9 the five from 0 to 4 destroy it,
        // giving 50%.
        if (UnityEngine.Random.Range(0, 10) < 5)
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && Player_Handle.jumping)
        {
            other.SendMessage("Score", SendMessageOptions.DontRequireReceiver);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
