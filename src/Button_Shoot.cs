/*
 * Plays a motor sound chosen by Controller.Player from an unlabeled hold button. Start sets this
 * object's audio clip, waits 0.4 seconds and plays it once. OnGUI scales a 1920x1080 layout, draws
 * the landscape or portrait repeat button, and starts the Button coroutine. That coroutine shares
 * the Controller.giro flag with Button_Giro, so either one blocks the other for 0.6 seconds.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Button_Shoot : MonoBehaviour
{
	public float native_width = 1920; //actual width of UI things
	public float native_height = 1080; //actual height of UI
	public float xPositionPortrait = 1; //in pixels
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	public float xPositionLandScape = 1; //in pixels
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1; //depth of GUISkin which changes overlap order
	
	public AudioClip superMoto;
	public AudioClip customMoto;
	public AudioClip crossMoto;
	
        public IEnumerator Start () {
		
		// Players 1-2 get crossMoto, 3-5 customMoto and 6-8 superMoto; any other value keeps the
		// clip already on the AudioSource.
		if(Controller.Player == 1 )
			 audio.clip = crossMoto;
		if(Controller.Player == 2 )
			 audio.clip = crossMoto;
		if(Controller.Player == 3 )
			 audio.clip = customMoto;
		if(Controller.Player == 4 )
			 audio.clip = customMoto;
		if(Controller.Player == 5 )
			 audio.clip = customMoto;
		
		if(Controller.Player == 6  )
			 audio.clip = superMoto;
		if(Controller.Player == 7  )
			 audio.clip = superMoto;
		if(Controller.Player == 8  )
			 audio.clip = superMoto;
		
		
		yield return new WaitForSeconds(0.4f);
		audio.Play();
	}
	
	public void OnGUI()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		float scalex = Screen.width / native_width;
		float scaley = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0),  Quaternion.identity, new Vector3 (scalex, scaley , 1));
		
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight )
		{
			// RepeatButton is true on every frame the button is held, so holding it starts a
			// coroutine each frame; the giro flag lets only one of them play per 0.6 seconds.
			if (GUI.RepeatButton (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				StartCoroutine( Button() );
		}
		else if (GUI.RepeatButton (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
			StartCoroutine( Button() );
		
	}
	
	public IEnumerator Button()
	{
		if(!Controller.giro)
		{
			Controller.giro = true;
			audio.Play();
			yield return new WaitForSeconds(0.6f);
		Controller.giro = false;
		}
	}
}
