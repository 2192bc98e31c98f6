/*
 * Shows the run's distance on the score table as a number that counts up, drawn with
 * immediate-mode GUI scaled from a 1920x1080 layout. Update moves textCount toward
 * Controller.distance and formats it each frame. OnGUI only draws the latest text in the landscape
 * or the portrait rectangle.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Distance : MonoBehaviour {

	public 	float 			native_width = 1920;     
	public 	float 			native_height = 1080;  
	public 	float 			xPositionPortrait = 1;
	public 	float			yPositionPortrait = 1;
	public 	float 			xSizePortrait = 1;
	public 	float 			ySizePortrait = 1;
	public 	float 			xPositionLandScape = 1;
	public 	float			yPositionLandScape = 1;
	public 	float 			xSizeLandScape = 1;
	public 	float 			ySizeLandScape = 1;
	public 	GUISkin 		guiSkin;  
	public 	GUIStyle 		style_1; 
	public 	int		 		depth = 1;
	public	string			text;
	public	float			textCount;

	public void OnGUI () 
	{	
		GUI.depth = depth; 
		GUI.skin = guiSkin; 
		
		float factorX = Screen.width / native_width  ;
        float factorY = Screen.height / native_height ;
        GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (factorX, factorY, 1)); 
				
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft  || Screen.orientation == ScreenOrientation.LandscapeRight)
			GUI.Box (new Rect	(xPositionLandScape, 
							yPositionLandScape, 
							xSizeLandScape, 
							ySizeLandScape), 
							text, 
							style_1); 

		else 
			GUI.Box (new Rect	(xPositionPortrait, 
								yPositionPortrait, 
								xSizePortrait, 
								ySizePortrait), 
								text, 
								style_1); 
	}
	
	public void Update () 
	{
		// If the counter is more than 1000 below the target, it jumps to 800 below. For example,
		// distance 5000 starts at 4200 and reaches 5000 after 800/300, about 2.7 s. A distance of
		// 500 skips the jump and counts from 0.
		if (!(textCount >= Controller.distance - 1000)) {
			textCount = Controller.distance - 800 ;
		}
		
		if (!(textCount >= Controller.distance)) {
			// Counts up 300 per second.
			textCount += 300 * Time.deltaTime;
		}
		// Clamps any overshoot from the last frame's step so the final shown distance is exact.
		if (!(textCount <= Controller.distance)) {
		  textCount = Controller.distance;
		}
		text = textCount.ToString("F0");
	}
}
