/*
 * A bomb that moves physically for two seconds and then becomes a trigger, so a player who touches
 * it while not jumping removes it and is sent Crash.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CollisionDown_Bomb : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        UnityEngine.Object.Destroy(rigidbody);
        collider.isTrigger = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !Player_Handle.jumping)
        {
            // Destroy is deferred to the end of the frame, so the Crash message after it still
            // goes out.
            UnityEngine.Object.Destroy(gameObject);
            other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
        }
    }
}
