/*
 * Shows the renderer in every frame where Weapon.canShoot is false and hides it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Weapon_Flare : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Weapon.canShoot == false)
        {
            renderer.enabled = true;
        }
        else
        {
            renderer.enabled = false;
        }
    }
}
