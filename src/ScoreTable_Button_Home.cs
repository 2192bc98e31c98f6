/*
 * On a tap, detected by a GUI texture hit test or by mouse down, stops play and spawns the loading
 * object.
 */
using UnityEngine;

[System.Serializable]
public class ScoreTable_Button_Home : MonoBehaviour {

	public GameObject Loading;
	
	public void Update () {
		if (Input.GetMouseButtonUp(0)) {
			if (guiTexture.HitTest (Input.mousePosition)) {
				Controller.canPlay = false ;
				Instantiate (Loading) ;
			}
		}
	}
	
	public void OnMouseDown () {
		Controller.canPlay = false ;
		Instantiate (Loading) ;
	}
}
