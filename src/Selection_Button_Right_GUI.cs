/// <summary>
/// Draws an untexted button in style_1 at the set depth. A GUI matrix scales the layout from
/// native_width by native_height (default 1920 by 1080) to the screen, so a 960-wide screen gives
/// rx 0.5. The landscape rect is used only when Screen.width is exactly 800; otherwise the portrait
/// rect is used. A click sends Button to this object's components. Update runs the greater-than-9
/// check last, so the button is enabled only while Controller.Player is at most 9, and a value of
/// 10 ends up disabled.
/// </summary>
public class Selection_Button_Right_GUI : UnityEngine.MonoBehaviour {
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
	public UnityEngine.GUISkin guiSkin;
	public UnityEngine.GUIStyle style_1;
	public int depth = 1;
	public bool buttonActive = true;

	public void OnGUI() {
		UnityEngine.GUI.depth = depth;
		UnityEngine.GUI.skin = guiSkin;

		float rx = UnityEngine.Screen.width / native_width;
		float ry = UnityEngine.Screen.height / native_height;

		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS (new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3 (rx, ry, 1));

		if (UnityEngine.Screen.width == 800 && buttonActive) {
			if (UnityEngine.GUI.Button (new UnityEngine.Rect (xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), string.Empty, style_1))
				this.SendMessage ("Button", UnityEngine.SendMessageOptions.DontRequireReceiver);
		} else {
			if (buttonActive) {
				if (UnityEngine.GUI.Button (new UnityEngine.Rect (xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), string.Empty, style_1))
					this.SendMessage ("Button", UnityEngine.SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public void Update() {
		if (Controller.Player <= 10)
			buttonActive = true;
		
		if (Controller.Player > 9)
			buttonActive = false;
	}
}
