/*
 * Selection screen controls that share Controller.Player, the index from 1 to 10 of the shown
 * prefab, and Controller.showingQuestion, which blocks the arrows and Play while a question is
 * open. The right-arrow behaviour spawns the prefab for the current index on start. Each arrow
 * press moves the index by one within range and spawns the matching prefab, while home and play
 * load other scenes.
 */
using UnityEngine;

[System.Serializable]
public class Selection_Button_Home : MonoBehaviour {

	/// <summary>
	/// Both input paths play the sound and load MainMenu. This Update path needs a GUI texture,
	/// while OnMouseDown needs a collider.
	/// </summary>
	public void Update () {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest (Input.mousePosition)) {
				audio.Play () ;
				Application.LoadLevel ("MainMenu") ;
			}
		}
	}
	
	public void OnMouseDown () {
		audio.Play () ;
		Application.LoadLevel ("MainMenu") ;
	}
}



[System.Serializable]
public class Selection_Button_Left : MonoBehaviour {

	public GameObject Player_01;
	public GameObject Player_02;
	public GameObject Player_03;
	public GameObject Player_04;
	public GameObject Player_05;
	public GameObject Player_06;
	public GameObject Player_07;
	public GameObject Player_08;
	public GameObject Player_09;
	public GameObject Player_10;

	public void Button () {
		if (!Controller.showingQuestion){
			// The lower bound keeps the index at 1 or above. From 3, a press gives 2 and spawns
			// Player_02; at 1, nothing happens, not even the sound.
			if (Controller.Player > 1) {
				audio.Play () ;
				Controller.Player --;
				if (Controller.Player == 1) Instantiate (Player_01) ;
				if (Controller.Player == 2) Instantiate (Player_02) ;
				if (Controller.Player == 3) Instantiate (Player_03) ;
				if (Controller.Player == 4) Instantiate (Player_04) ;
				if (Controller.Player == 5) Instantiate (Player_05) ;
				if (Controller.Player == 6) Instantiate (Player_06) ;
				if (Controller.Player == 7) Instantiate (Player_07) ;
				if (Controller.Player == 8) Instantiate (Player_08) ;
				if (Controller.Player == 9) Instantiate (Player_09) ;
				if (Controller.Player == 10) Instantiate (Player_10) ;

			}
		}
	}
}



[System.Serializable]
public class Selection_Button_Play : MonoBehaviour {

	public GameObject loading;

	public void Button () {
		if (!Controller.showingQuestion){
			// Loads the Location scene by name.
			Application.LoadLevel ("Location") ;
		}
	}
}


[System.Serializable]
public class Selection_Button_Right : MonoBehaviour {

	public GameObject Player_01;
	public GameObject Player_02;
	public GameObject Player_03;
	public GameObject Player_04;
	public GameObject Player_05;
	public GameObject Player_06;
	public GameObject Player_07;
	public GameObject Player_08;
	public GameObject Player_09;
	public GameObject Player_10;

	public void Start() 
	{
		// Spawns the prefab for the stored index when the screen opens, and an index outside 1 to
		// 10 spawns nothing.
		if (Controller.Player == 1) Instantiate (Player_01) ;
		if (Controller.Player == 2) Instantiate (Player_02) ;
		if (Controller.Player == 3) Instantiate (Player_03) ;
		if (Controller.Player == 4) Instantiate (Player_04) ;
		if (Controller.Player == 5) Instantiate (Player_05) ;
		if (Controller.Player == 6) Instantiate (Player_06) ;
		if (Controller.Player == 7) Instantiate (Player_07) ;
		if (Controller.Player == 8) Instantiate (Player_08) ;
		if (Controller.Player == 9) Instantiate (Player_09) ;
		if (Controller.Player == 10) Instantiate (Player_10) ;
	}
		
	public void Button () {
		if (!Controller.showingQuestion){
			// The upper bound 10 matches the last prefab. The increment runs before the checks, so
			// from 9 a press spawns Player_10.
			if (Controller.Player < 10) {
				audio.Play () ;
				Controller.Player ++;
				if (Controller.Player == 1) Instantiate (Player_01) ;
				if (Controller.Player == 2) Instantiate (Player_02) ;
				if (Controller.Player == 3) Instantiate (Player_03) ;
				if (Controller.Player == 4) Instantiate (Player_04) ;
				if (Controller.Player == 5) Instantiate (Player_05) ;
				if (Controller.Player == 6) Instantiate (Player_06) ;
				if (Controller.Player == 7) Instantiate (Player_07) ;
				if (Controller.Player == 8) Instantiate (Player_08) ;
				if (Controller.Player == 9) Instantiate (Player_09) ;
				if (Controller.Player == 10) Instantiate (Player_10) ;
			}
		}
	}
}
