/*
 * Shows the overtake count on the score table as a GUI button scaled from a 1920x1080 layout.
 * Update copies Controller.overtakes into the text every frame with no count-up animation, and a
 * click sends Button to this object's components.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_OverTakes : MonoBehaviour {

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

	public void OnGUI () 
	{	
		GUI.depth = depth; 
		GUI.skin = guiSkin; 
		
		// Screen.width is an int but native_width is a float, so the factor stays fractional. For
		// example, 1280/1920 is about 0.667.
		float factorX = Screen.width / native_width  ;
        float factorY = Screen.height / native_height ;
        GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (factorX, factorY, 1)); 
				
		// Either rectangle raises the same Button message, and DontRequireReceiver lets the click
		// pass quietly when no component here has that method.
		if (Screen.width == 800 || Screen.orientation == ScreenOrientation.Landscape || Screen.orientation == ScreenOrientation.LandscapeLeft  || Screen.orientation == ScreenOrientation.LandscapeRight){
			if (GUI.Button (new Rect	(xPositionLandScape, 
							yPositionLandScape, 
							xSizeLandScape, 
							ySizeLandScape), 
							text, 
							style_1)) SendMessage ("Button", SendMessageOptions.DontRequireReceiver ) ;
		}

		else { 
			if (GUI.Button (new Rect	(xPositionPortrait, 
								yPositionPortrait, 
								xSizePortrait, 
								ySizePortrait), 
								text, 
								style_1)) SendMessage ("Button", SendMessageOptions.DontRequireReceiver ) ;
		}
	}

	public void Update () 
	{
		text = Controller.overtakes.ToString("F0");
	}
}
