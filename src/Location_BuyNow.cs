/*
 * Shows a purchase button for the level in Controller.level while that level is locked, laid out
 * for a 1920x1080 reference screen. Update sets the button flag each frame from the unlock flag of
 * levels 1 to 4. OnGUI draws the button while the flag is set and sends a "Button" message on
 * click. The Button method here buys the current level (2 to 4) from Controller.totalAmount, or
 * spawns the rewardedVideo prefab when funds fall short. It acts only for a single ended touch
 * over this object's GUITexture.
 */
using UnityEngine;

public class Location_BuyNow : MonoBehaviour
{
    public int depth = 1;
    public bool button = true;
    /// <summary>
    /// A new copy of this prefab is spawned each time a purchase fails for lack of funds.
    /// </summary>
    public GameObject rewardedVideo;
	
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

      		if (button)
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
	
	void Update ()
	{
		// For levels outside 1 to 4, or flag values other than 0 and 1, button keeps its previous
		// value.
		if (Controller.level == 1)
			if (Controller.level01 == 1) button = false;
		
        if (Controller.level == 1)
			if (Controller.level01 == 0) button = true;

        if (Controller.level == 2)
			if (Controller.level02 == 1) button = false;

        if (Controller.level == 2)
			if (Controller.level02 == 0) button = true;
			
		if (Controller.level == 3)
			if (Controller.level03 == 1) button = false;
	        
	    if (Controller.level == 3)
			if (Controller.level03 == 0) button = true;
	
	    if (Controller.level == 4)
			if (Controller.level04 == 1) button = false;
	        
	    if (Controller.level == 4)
			if (Controller.level04 == 0) button = true;
	}

    void Button()
    {
        // Exactly one touch is required, it must be in its Ended phase, and it must hit the
        // GUITexture; with zero or several touches the click does nothing.
        if (Input.touchCount == 1)
        {
            Touch touch = Input.touches[0];

            if (touch.phase == TouchPhase.Ended)
                if (guiTexture.HitTest(touch.position))
                {
                    // Level 1 has no purchase block. The comparison is strict, so a balance equal
                    // to the price spawns rewardedVideo.
                    if (Controller.level == 2)
						if (Controller.totalAmount > Controller.level02Price)
                        {
							Controller.totalAmount -= Controller.level02Price;
                       	 	Controller.level02 = 1;
                      	}
			    		else
			    		{
			        		Instantiate (rewardedVideo);
			    		}
					
					if (Controller.level == 3)
						if (Controller.totalAmount > Controller.level03Price)
                        {
							Controller.totalAmount -= Controller.level03Price;
                        	 Controller.level03 = 1;
                        }
			   			else
			    		{
			       			Instantiate (rewardedVideo);
			    		}
					
					if (Controller.level == 4)
						if (Controller.totalAmount > Controller.level04Price)
                        {
							Controller.totalAmount -= Controller.level04Price;
                        	Controller.level04 = 1;
                        }
			    		else
			    		{
			        		Instantiate (rewardedVideo);
			    		}
                }
        }
    }
}
