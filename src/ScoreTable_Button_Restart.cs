/*
 * Plays its sound and spawns the loading object when the button fires.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Restart : MonoBehaviour {

	public GameObject loading;

	public void Button () {
		audio.Play () ;
		Instantiate (loading);
	}
}
