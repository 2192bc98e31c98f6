/*
 * Advances to the next level. Start turns an unset level 0 into 1. Button increments the level,
 * sets that level's flag to 1, sends SetInt to the object named Controller, plays a sound and
 * spawns the loading object.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Next : MonoBehaviour {

	public GameObject loading;
	public GameObject controller;

	public void Start () {
		if (Controller.level == 0){
			Controller.level = 1;
		}
	}
	
	public void Button () {
		controller = GameObject.Find("Controller");
		Controller.level ++;
		SetInts() ;
		audio.Play () ;
		Instantiate (loading);
	}
	
	public void SetInts () {
		if (Controller.level == 2) Controller.level02 = 1;
		if (Controller.level == 3) Controller.level03 = 1;
		if (Controller.level == 4) Controller.level04 = 1;
		if (Controller.level == 5) Controller.level05 = 1;
		if (Controller.level == 6) Controller.level06 = 1;
		if (Controller.level == 7) Controller.level07 = 1;
		if (Controller.level == 8) Controller.level08 = 1;
		if (Controller.level == 9) Controller.level09 = 1;
		if (Controller.level == 10) Controller.level10 = 1;
		if (Controller.level == 11) Controller.level11 = 1;
		if (Controller.level == 12) Controller.level12 = 1;
		
		// DontRequireReceiver lets the message pass quietly when no SetInt method exists there. A
		// level above 12 sets no flag but still sends.
		controller.SendMessage("SetInt", SendMessageOptions.DontRequireReceiver);
	}
}
