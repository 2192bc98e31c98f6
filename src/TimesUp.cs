/*
 * Draws a text box scaled to the screen that slides in from the left in landscape, then destroys
 * its parent after three seconds. Start stores the configured landscape x as the target and moves
 * the box to -500, and Update then moves it right by 1000 units per second until it reaches that
 * target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimesUp : MonoBehaviour
{
    public float native_width;

    public float native_height;

    public float xPositionPortrait;

    public float yPositionPortrait;

    public float xSizePortrait;

    public float ySizePortrait;

    public float xPositionLandScape;

    public float yPositionLandScape;

    public float xSizeLandScape;

    public float ySizeLandScape;

    public float startX;

    public GUISkin guiSkin;

    public GUIStyle style_1;

    public int depth;

    public string text;

    public float textCount;

    public TimesUp()
    {
        native_width = 1920;
        native_height = 1080;
        xPositionPortrait = 1;
        yPositionPortrait = 1;
        xSizePortrait = 1;
        ySizePortrait = 1;
        xPositionLandScape = 1;
        yPositionLandScape = 1;
        xSizeLandScape = 1;
        ySizeLandScape = 1;
        depth = 1;
    }

    public virtual void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        // Scaling lets the layout fields use 1920 by 1080 units, whatever the actual screen size.
        float rx = UnityEngine.Screen.width / native_width;
        float ry = UnityEngine.Screen.height / native_height;
        GUI.matrix = UnityEngine.Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        // An 800-pixel-wide screen always uses the landscape layout.
        if (UnityEngine.Screen.width == 800 || UnityEngine.Screen.orientation == ScreenOrientation.LandscapeRight || UnityEngine.Screen.orientation == ScreenOrientation.LandscapeLeft)
        GUI.Box(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1);
        else
        GUI.Box(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1);
    }

    public virtual IEnumerator Start()
    {
        startX = xPositionLandScape;
        // With the default target of 1, the box moves from -500 at 1000 units per second and
        // arrives after about half a second.
        xPositionLandScape = -500;
        yield return new WaitForSeconds(3);

        UnityEngine.Object.Destroy(transform.parent.gameObject);
    }

    public virtual void Update()
    {
        // Only the landscape x moves, so in portrait the box appears at once without sliding.
        if (!(xPositionLandScape >= startX))
        xPositionLandScape += 1000 * Time.deltaTime;
    }
}
