/*
 * Draws a GUI button with an empty caption, laid out for a 1920x1080 reference screen. When
 * clicked, it sends a "Button" message to the other components on this GameObject, which need not
 * handle it. The landscape rectangle is used at a width of exactly 800 pixels or in any landscape
 * orientation, and the portrait rectangle otherwise.
 */
using UnityEngine;

public class Location_Button_Next_GUI : MonoBehaviour
{
    public int depth = 1;
    public bool buttonActive = true;
	public float native_width = 1920;
    public float native_height = 1080;
    public float xPositionPortrait = 1, yPositionPortrait = 1, xSizePortrait = 1, ySizePortrait = 1;
	public float xPositionLandScape = 1, yPositionLandScape = 1, xSizeLandScape = 1, ySizeLandScape = 1;
    public GUISkin guiSkin;
    public GUIStyle style_1;
	
	void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

      		// Clearing buttonActive both hides the button and stops clicks from being sent.
      		if (buttonActive)
        {
	        if (Screen.width == 800 ||
		        Screen.orientation == ScreenOrientation.LandscapeLeft ||
		        Screen.orientation == ScreenOrientation.LandscapeRight ||
		        Screen.orientation == ScreenOrientation.Landscape)
	        {
				if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)) 
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
	        }
	        else
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)) 
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
    }
}
