/*
 * Resets the shared Controller and Player_Handle state for a new run, waits six seconds, then on a
 * mouse press starts play, spawns the gui prefab, plays the player's audio and removes itself.
 * Update does nothing until Start's delay has set loaded.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GamePlayController : MonoBehaviour
{
    public GameObject controller;

    public GameObject player;

    public GameObject gui;

    public float time;

    public bool loaded;

    public GamePlayController()
    {
        // The default round length in seconds, which Start copies into Controller.time for Timer
        // to read at its own Start.
        time = 60;
    }

    public virtual IEnumerator Start()
    {
        Controller.time = time;

        controller = GameObject.Find("Controller");
        player = GameObject.Find("Player");

        Controller.complete = false;
        Controller.crashed = false;
        Controller.paused = false;
        Controller.canPlay = false;
        Controller.magnet = false;
        Controller.timesUp = false;
        Controller.score = 0;
        Controller.distance = 0;
        Controller.highSpeed = 0;
        Controller.total = 0;
        Controller.overtakes = 0;

        Player_Handle.fall = false;
        Player_Handle.crashed = false;
        Player_Handle.jumping = false;
        Player_Handle.crouching = false;

        // Presses during these six seconds are ignored because loaded is still false.
        yield return new WaitForSeconds(6);

        loaded = true;
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0) && loaded)
        {
            Controller.canPlay = true;
            UnityEngine.Object.Instantiate(gui);
            player.audio.Play();
            // Removing this object means the start press is handled only once.
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
