/*
 * A brief effect object that destroys itself a tenth of a second after it starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MagnetGUI_Star : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        UnityEngine.Object.Destroy(gameObject);
    }
}
