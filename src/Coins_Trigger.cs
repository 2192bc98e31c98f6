/*
 * Makes a coin collectible after a two-second delay: Start removes its rigidbody and turns its
 * collider into a trigger, after which a jumping player entering it receives Score and the coin is
 * removed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Coins_Trigger : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        UnityEngine.Object.Destroy(rigidbody);
        collider.isTrigger = true;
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
