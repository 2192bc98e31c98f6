/*
 * Shows the run's score on the score table as a number counting up, drawn with immediate-mode GUI
 * scaled from a 1920x1080 layout. Update moves textCount toward Controller.score and formats it
 * each frame, while OnGUI draws the current text in the landscape or the portrait rectangle.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Info_Score : MonoBehaviour {
	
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
		// A gap of more than 1000 jumps the counter to 800 below the score, which caps the
		// animation near 2.7 s. For example, score 3000 starts at 2200.
		if (!(textCount >= Controller.score - 1000)) {
			textCount = Controller.score - 800 ;
		}
		
		if (!(textCount >= Controller.score)) {
			// Adds 300 per second of frame time until the score is reached.
			textCount += 300 * Time.deltaTime;
		}
		// Clamps the last step's overshoot so the final number equals the score exactly.
		if (!(textCount <= Controller.score)) {
		  textCount = Controller.score;
		}
		text = textCount.ToString("F0");
	}
}
