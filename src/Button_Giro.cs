/*
 * Draws an unlabeled button that plays this object's audio and holds the shared Controller.giro
 * flag for 0.6 seconds. OnGUI scales the GUI from a 1920x1080 layout, picks the landscape or
 * portrait rectangle, and on a click starts the Button coroutine, which does nothing while the
 * flag is already set.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Button_Giro : MonoBehaviour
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

	public void OnGUI ()
	{
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// The scale maps the 1920x1080 layout onto the real screen, so a 1280-wide screen gives
		// 1280/1920 = 0.667.
		float scalex = Screen.width / native_width;
		float scaley = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0),  Quaternion.identity, new Vector3 (scalex, scaley , 1));
		
		// An 800-pixel-wide screen uses the landscape rectangle in any orientation.
		if( Screen.width == 800 ||  Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight )
		{
			if (GUI.Button (new Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				StartCoroutine( Button() );
		}
		else if (GUI.Button (new Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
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
