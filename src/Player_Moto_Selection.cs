using System;
using UnityEngine;

[Serializable]
public class Player_Moto_Selection : MonoBehaviour
{
    public virtual void Start()
    {
        // Runs once at startup; a scene without "Player_Object_Holder" makes Find return null and
        // the next line throws.
        Transform tHolder = null;

        // Find Holder //
        tHolder = GameObject.Find("Player_Object_Holder").transform;

        // Set Parent //
        transform.parent = tHolder;
        
        // Destroy Player Object In Selection Screen //
        Destroy(GameObject.Find("Player_Object_Selection"));

        // Rename //
        transform.name = "Player_Object_Selection";
    }
}
