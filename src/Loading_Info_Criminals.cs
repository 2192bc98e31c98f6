/*
 * Shows the value of Controller.criminals as the caption of a clickable GUI button laid out for a
 * 1920x1080 reference screen. Update rewrites the caption every frame and OnGUI draws it, so the
 * label lags the counter by at most one frame. A click is passed on as a "Button" message to the
 * other components on this GameObject, and nothing fails if none of them handles it.
 */
using UnityEngine;

public class Loading_Info_Criminals : MonoBehaviour
{
    public int depth = 1;
    public string text;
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

        // These factors map the reference layout onto the real screen: at 960x540, rx = ry = 0.5,
        // so a rect at x = 100 is drawn at pixel 50.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        // A width of exactly 800 pixels or any landscape orientation selects the landscape
        // rectangle; every other case uses the portrait one.
        if (Screen.width == 800 ||
	        Screen.orientation == ScreenOrientation.LandscapeLeft ||
	        Screen.orientation == ScreenOrientation.LandscapeRight ||
	        Screen.orientation == ScreenOrientation.Landscape)
        {
			if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1)) 
				SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
        else
		if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1)) 
			SendMessage("Button", SendMessageOptions.DontRequireReceiver);
    }

    void Update()
    {
        // "F0" formats the value with no decimal digits.
        text = Controller.criminals.ToString("F0");
    }
}
