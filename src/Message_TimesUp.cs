/*
 * Keeps this object for four seconds after it appears, then destroys it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Message_TimesUp : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(4);
        UnityEngine.Object.Destroy(gameObject);
    }
}
