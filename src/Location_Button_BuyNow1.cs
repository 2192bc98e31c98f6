/*
 * Draws a purchase button with an empty caption, laid out for a 1920x1080 reference screen, that
 * shows only while its level is still locked. Update copies the Controller unlock flag for levels
 * 1 to 8 into buttonActive every frame, and OnGUI draws the button only when that flag is false. A
 * click calls Button directly. For levels 2 to 8, Button deducts the price from
 * Controller.totalAmount and unlocks the level, or plays the refusal clip when funds fall short.
 * After a purchase, the next Update hides the button.
 */
using UnityEngine;

public class Location_Button_BuyNow1 : MonoBehaviour
{
    public int depth = 1;
    public bool buttonActive = true;
    public int level = 1;
    public AudioClip buy;
	public AudioClip cant;
	public GameObject question;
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

        // The meaning is inverted: buttonActive true means the level is owned, so the button is
        // drawn only while it is false.
        if (buttonActive != true)
        {
	        if (Screen.width == 800 ||
		        Screen.orientation == ScreenOrientation.LandscapeLeft ||
		        Screen.orientation == ScreenOrientation.LandscapeRight ||
		        Screen.orientation == ScreenOrientation.Landscape)
	        {
				// The caption is empty; the button's look comes entirely from style_1.
				if (GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), "", style_1)) 
					Button();
	        }
	        else
			if (GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), "", style_1)) 
				Button();
        }
    }
	
	void Update ()
	{
		// Only flag values 0 and 1 change buttonActive. Any other value, or a level above 8,
		// leaves buttonActive at its previous or inspector value.
		if (level == 1)
		{
			if(Controller.level01 == 1) buttonActive = true;
			if(Controller.level01 == 0) buttonActive = false;
		}
		
		if (level == 2)
		{
			if(Controller.level02 == 1) buttonActive = true;
			if(Controller.level02 == 0) buttonActive = false;
		}
		
		if (level == 3)
		{
			if(Controller.level03 == 1) buttonActive = true;
			if(Controller.level03 == 0) buttonActive = false;
		}
		
		if (level == 4)
		{
			if(Controller.level04 == 1) buttonActive = true;
			if(Controller.level04 == 0) buttonActive = false;
		}
			if (level == 5)
		{
			if(Controller.level05 == 1) buttonActive = true;
			if(Controller.level05 == 0) buttonActive = false;
		}
		
		if (level == 6)
		{
			if(Controller.level06 == 1) buttonActive = true;
			if(Controller.level06 == 0) buttonActive = false;
		}
		
		if (level == 7)
		{
			if(Controller.level07 == 1) buttonActive = true;
			if(Controller.level07 == 0) buttonActive = false;
		}
		
		if (level == 8)
		{
			if(Controller.level08 == 1) buttonActive = true;
			if(Controller.level08 == 0) buttonActive = false;
		}
		
	}
	
	void Button()
    {
		// Level 1 has no block here, so a drawn level-1 button does nothing when pressed. The
		// comparison is strict: a balance equal to the price is refused and plays cant.
		if (level == 2)
			if (Controller.totalAmount > Controller.level02Price)
            {
				Controller.totalAmount -= Controller.level02Price;
            	Controller.level02 = 1;
				audio.PlayOneShot(buy);
           	}
			else
			{
				audio.PlayOneShot(cant);
			}
      	
		if (level == 3)
			if (Controller.totalAmount > Controller.level03Price)
            {
				Controller.totalAmount -= Controller.level03Price;
            	Controller.level03 = 1;
        		audio.PlayOneShot(buy);
            }
			else
			{
				audio.PlayOneShot(cant);
			}
  
  		if (level == 4)
			if (Controller.totalAmount > Controller.level04Price)
            {
				Controller.totalAmount -= Controller.level04Price;
             	Controller.level04 = 1;
				audio.PlayOneShot(buy);
			}
			else
			{
				audio.PlayOneShot(cant);
			}

			if (level == 5)
			if (Controller.totalAmount > Controller.level05Price)
            {
				Controller.totalAmount -= Controller.level05Price;
             	Controller.level05 = 1;
				audio.PlayOneShot(buy);
			}
			else
			{
				audio.PlayOneShot(cant);
			}
			
			if (level == 6)
			if (Controller.totalAmount > Controller.level06Price)
            {
				Controller.totalAmount -= Controller.level06Price;
             	Controller.level06 = 1;
				audio.PlayOneShot(buy);
			}
			else
			{
				audio.PlayOneShot(cant);
			}	
			
			if (level == 7)
			if (Controller.totalAmount > Controller.level07Price)
            {
				Controller.totalAmount -= Controller.level07Price;
             	Controller.level07 = 1;
				audio.PlayOneShot(buy);
			}
			else
			{
				audio.PlayOneShot(cant);
			}
		
			if (level == 8)
			if (Controller.totalAmount > Controller.level08Price)
            {
				Controller.totalAmount -= Controller.level08Price;
             	Controller.level08 = 1;
				audio.PlayOneShot(buy);
			}
			else
			{
				audio.PlayOneShot(cant);
			}
    }
}
