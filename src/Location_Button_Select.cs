/*
 * Picks a level to play. On a "Button" message it writes the chosen level into Controller.level.
 * It plays the attached audio and spawns the loading prefab only if Controller.level ends up equal
 * to this button's level.
 */
using UnityEngine;

public class Location_Button_Select : MonoBehaviour
{
    public int level = 1;
	public GameObject loading;
	
    void Button()
    {
        // Levels 1 to 4 are assigned without condition; the inner flag check writes the same value
        // again, so these levels load whatever their unlock flag holds.
        if (level == 1)
            {
            Controller.level = 1;
			if (Controller.level01 == 1) Controller.level = 1;
            }

        if (level == 2)
            {
            Controller.level = 2;
			if (Controller.level02 == 1) Controller.level = 2;
            }

        if (level == 3)
            {
            Controller.level = 3;
			if (Controller.level03 == 1) Controller.level = 3;
            }

        if (level == 4)
            {
            Controller.level = 4;
			if (Controller.level04 == 1) Controller.level = 4;
            }
			// Levels 5 to 12 are set only when unlocked. Otherwise Controller.level keeps its
			// previous value and nothing loads.
			if (level == 5)
			if (Controller.level05 == 1) Controller.level = 5;
	
			if (level == 6)
			if (Controller.level06 == 1) Controller.level = 6;
	
			if (level == 7)
			if (Controller.level07 == 1) Controller.level = 7;
	
			if (level == 8)
			if (Controller.level08 == 1) Controller.level = 8;
			
			if (level == 9)
			if (Controller.level09 == 1) Controller.level = 9;
			
			if (level == 10)
			if (Controller.level10 == 1) Controller.level = 10;

			if (level == 11)
			if (Controller.level11 == 1) Controller.level = 11;
			
			if (level == 12)
			if (Controller.level12 == 1) Controller.level = 12;

		// For example, if level 7 is locked while Controller.level is 3, then 3 != 7 and the
		// method returns with no sound and no loading.
		if (Controller.level != level) return;
		audio.Play();
		Instantiate (loading);
    }
}
