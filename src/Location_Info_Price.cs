/*
 * Draws one price label with Unity's immediate-mode GUI, scaled from a 1920x1080 design layout to
 * the current screen. Each OnGUI call reads the static prices on Controller, picks the one for the
 * level set in the inspector, and draws it in the landscape or the portrait rectangle.
 */
using UnityEngine;

[System.Serializable]
public class Location_Info_Price : MonoBehaviour {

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
	public 	int				level = 1;

	public void OnGUI () 
	{
		// The total amount is written first, but any level from 1 to 12 overwrites it below, so
		// only a level outside that range shows the total.
		text = Controller.totalAmount.ToString("F0");
		
		GUI.depth = depth; 
		GUI.skin = guiSkin; 
		
		// Screen.width is an int but native_width is a float, so the division keeps its fraction.
		// For example, a 960-wide screen gives factorX 0.5, and a rect at x 100 is then drawn at
		// screen x 50.
		float factorX = Screen.width / native_width  ;
        float factorY = Screen.height / native_height ;
        GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (factorX, factorY, 1)); 
		
		// F0 formats the price with no decimal places.
		if (level == 1) text = Controller.level01Price.ToString("F0");
		if (level == 2) text = Controller.level02Price.ToString("F0");
		if (level == 3) text = Controller.level03Price.ToString("F0");
		if (level == 4) text = Controller.level04Price.ToString("F0");
		if (level == 5) text = Controller.level05Price.ToString("F0");
		if (level == 6) text = Controller.level06Price.ToString("F0");
		if (level == 7) text = Controller.level07Price.ToString("F0");
		if (level == 8) text = Controller.level08Price.ToString("F0");
		if (level == 9) text = Controller.level09Price.ToString("F0");
		if (level == 10) text = Controller.level10Price.ToString("F0");
		if (level == 11) text = Controller.level11Price.ToString("F0");
		if (level == 12) text = Controller.level12Price.ToString("F0");
		
		// A width of exactly 800 forces the landscape rectangle whatever orientation the device
		// reports.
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
}
