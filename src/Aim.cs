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
        // Only x and z follow the player; y stays where the aim was placed.
        Vector3 position = transform.position;
        position.x = Player.transform.position.x + distanceFromPlayerX;
        transform.position = position;

        position = transform.position;
        position.z = Player.transform.position.z + distanceFromPlayer;
        transform.position = position;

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
