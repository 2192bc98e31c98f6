/*
 * Draws a full-screen-scaled fire button through OnGUI. While the button is held, it fires
 * projectiles from this transform and tells Player_Object to play its shooting reaction. Update
 * stops the sound and the reaction once the mouse button is released.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Weapon : MonoBehaviour
{
	public static bool canShoot = true;
	public GameObject player;
	public GameObject player_Object;
	public	GameObject projectile;
	
	public float native_width = 1920;
	public float native_height = 1080;
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;

	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
    public GUISkin guiSkin;
    public GUIStyle style_1;
    public int depth = 1;

	
	public virtual IEnumerator Start()
	{
		// The 0.1-second wait gives the player model time to be spawned and renamed before the
		// lookup by name.
		player = GameObject.Find("Player");
		yield return new WaitForSeconds(0.1f);
        player_Object = GameObject.Find("Player_Object");
		yield return new WaitForSeconds(0.4f);
	}
	
	public virtual void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// The GUI matrix scales layout from 1920x1080 design units. On a 960x540 screen, rx = ry =
		// 0.5, so a rect at x 100 is drawn at 50.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		// An 800-pixel-wide screen uses the landscape rect whatever its orientation.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
			// RepeatButton reports true on each GUI event while the button is held. The canShoot
			// gate limits firing to one shot per 0.1 seconds.
			if (GUI.RepeatButton(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape), string.Empty,style_1 ))
			{
				StartCoroutine(Button());
			}
        }
		else if (GUI.RepeatButton(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait), string.Empty,style_1 ))
    	{
			StartCoroutine(Button());
		}
			
	}
	
	public virtual IEnumerator Button()
	{
		if (canShoot == true)
		{
        	if (!(base.audio.isPlaying))
        	{
        		base.audio.Play();
        	}
	    	// canShoot is static, so every Weapon instance shares the same cooldown.
	    	canShoot = false;

            GameObject bullet = (GameObject)(Instantiate(projectile));
            bullet.transform.position = transform.position;
            bullet.transform.rotation = transform.rotation;

        	player_Object.SendMessage("Shoot",SendMessageOptions.DontRequireReceiver);
        	yield return new WaitForSeconds(0.1f);
			canShoot = true;
		}
	}

	public virtual void Update()
	{
		// Releasing the mouse button, or having no touch down, clears the cooldown at once, so the
		// next press fires immediately.
		if (!Input.GetMouseButton(0))
		{
			base.audio.Stop();
			canShoot = true;
			if (player_Object != null) player_Object.SendMessage("StopShoot",SendMessageOptions.DontRequireReceiver);
		}
	}
}
