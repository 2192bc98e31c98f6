/*
 * One second after the player leaves this trigger, destroys the parent object that holds it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Level_Destructor : MonoBehaviour
{
    public virtual IEnumerator OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            yield return new WaitForSeconds(1);
            UnityEngine.Object.Destroy(transform.parent.gameObject);
        }
    }
}
