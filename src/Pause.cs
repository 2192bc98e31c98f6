/*
 * Runs the pause flow through shared static flags on Controller. Escape during play spawns the
 * pause menu, mutes audio and freezes time. The menu buttons undo this, either resuming play or
 * spawning a loading object for home, and Escape inside the menu loads MainMenu.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {

	public GameObject pause;
	
	public void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (Controller.canPlay) {
				if ( Controller.paused == false ) {
					Instantiate (pause);
					AudioListener.volume = 0 ;
					Controller.canPlay = false ;
					Controller.paused = true ;
					Time.timeScale = 0 ;
				}
			}	
		}
		
		// Time scale is reapplied every frame from Controller.paused, so other code that flips the
		// flag also stops or restarts time here.
		if ( Controller.paused ) {
			Time.timeScale = 0 ;
		}
		else {
			Time.timeScale = 1 ;
		}
	}
}


[System.Serializable]
public class Pause_Button_Home : MonoBehaviour {

	public GameObject loading_home;
	
	public void Button () {
		audio.Play () ;
		Controller.paused = false ;
		
		Time.timeScale = 1 ;
		AudioListener.volume = 1 ;
		Instantiate (loading_home) ;
	}
}


[System.Serializable]
public class Pause_Button_Play : MonoBehaviour {

	public void Button () {
		audio.Play ();
		AudioListener.volume = 1 ;
		Time.timeScale = 1 ;
		Controller.canPlay = true ;
		Controller.paused = false ;
		Destroy (transform.parent.gameObject);
	}
	
	public void Update () {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			Controller.paused = false ;
			Time.timeScale = 1 ;
			AudioListener.volume = 1 ;
			Application.LoadLevel ("MainMenu") ;
		}
	}
}
