using System;
using UnityEngine;

[Serializable]
public class Aim : MonoBehaviour
{
    public GameObject Player;
    public float distanceFromPlayer;
    public float distanceFromPlayerX;

    public Aim()
    {
        distanceFromPlayer = 10.0f;
        distanceFromPlayerX = 10.0f;
    }

    public virtual void Start()
    {
        // Runs once; without an object named "Player", Update throws on every frame.
        Player = GameObject.Find("Player");
    }

    public virtual void Update()
    {
        // Position in scene, in relation to player, where specified //
        float tmpX = Player.transform.position.x + distanceFromPlayerX;
        // Only x and z follow the player; y stays where the aim was placed.
        Vector3 X = transform.position;
        X.x = tmpX;
        transform.position = X;

        float tmpZ = Player.transform.position.z + distanceFromPlayer;
        Vector3 Z = transform.position;
        Z.z = tmpZ;
        transform.position = Z;

        // The mark shows only while Weapon.canShoot is false.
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
