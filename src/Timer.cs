/*
 * Counts down the shared static time and draws it as a button scaled to the screen. Start loads
 * Controller.time and runs the Time coroutine, which subtracts 0.1 every 0.1 seconds only while
 * play is allowed, the player has not crashed and criminals remain. When time runs out and the
 * level is not complete, it sets the time's-up flags, shows the message prefab and, three seconds
 * later, the score table. It skips both of those after a crash.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Timer : MonoBehaviour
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

    public GUISkin guiSkin;

    public GUIStyle style_1;

    public int depth;

    [NonSerialized]
    public static float time = 150;

    public string text;

    public bool timesUp;

    public GameObject scoreTable;

    public GameObject message_TimesUp;

    public float truetime;

    public Timer()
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
        truetime = 150;
    }

    public virtual void OnGUI()
    {
        GUI.depth = depth;
        GUI.skin = guiSkin;

        // Scaling by the screen size over the native size lets the layout fields use 1920 by 1080
        // units; on a 960 by 540 screen rx and ry are both 0.5.
        float rx = UnityEngine.Screen.width / native_width;
        float ry = UnityEngine.Screen.height / native_height;
        GUI.matrix = UnityEngine.Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        // An 800-pixel-wide screen always uses the landscape layout, whatever its orientation.
        if (UnityEngine.Screen.width == 800 || UnityEngine.Screen.orientation == ScreenOrientation.LandscapeRight || UnityEngine.Screen.orientation == ScreenOrientation.LandscapeLeft)
        {
            if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1))
            SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1))
            SendMessage("Button", SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void Update()
    {
        // F2 keeps two decimals, so 59.9 shows as 59.90.
        text = time.ToString("F2");
    }

    public virtual void Start()
    {
        time = Controller.time;
        StartCoroutine_Auto(Time());
    }

    public virtual IEnumerator Time()
    {
        while (!timesUp)
        {
            // Repeated float subtraction of 0.1 is not exact, so expiry is tested as below 0.1
            // rather than as reaching zero.
            if (!(time < 0.1f))
            {
                if (Controller.canPlay && !Controller.crashed && Controller.criminals > 0)
                time -= 0.1f;
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                yield return new WaitForSeconds(0.1f);
                // If the level is complete, timesUp stays false and the loop keeps polling every
                // 0.1 seconds.
                if (!Controller.complete)
                {
                    timesUp = true;
                    Controller.canPlay = false;
                    Controller.timesUp = true;
                
                    if (!Controller.crashed)
                    UnityEngine.Object.Instantiate(message_TimesUp);
                    yield return new WaitForSeconds(3);

                    if (!Controller.crashed)
                    UnityEngine.Object.Instantiate(scoreTable);
                }
            }
        }
    }
}
