/*
 * Keeps a single object named "Moto" by destroying the previous one when a new one starts. It also
 * turns a displayed object with a slow constant spin plus one-finger drag rotation, which plays
 * sound.
 */
using UnityEngine;

[System.Serializable]
public class Moto_Selection : MonoBehaviour {

	public void Start() 
	{
		Destroy (GameObject.Find("Moto"));
		transform.name = ("Moto");
	} 
}


[System.Serializable]
public class Player_Moto_Holder : MonoBehaviour {
	
	public 	float 	counter;
	private	float 	h;
	private	float 	v;
	private float 	horizontalSpeed = 2.0f;
	private float 	verticalSpeed = 2.0f;
	
	public void Update () {
		transform.Rotate(0 , 10 * Time.deltaTime , 0);
		
		if (Input.touchCount == 1 )	{
			Touch pressed = Input.GetTouch(0) ;
			
			if (pressed.phase == TouchPhase.Moved){
				counter += 10 * Time.deltaTime;
				// The counter grows by 10 per second of Moved frames, so drag rotation starts only
				// after about 0.1 s of movement.
				if (counter > 1) {
					h = horizontalSpeed * pressed.deltaPosition.x ;
					transform.Rotate(0, -h, 0) ;
					if (!audio.isPlaying) audio.Play () ;
				}
			} else {
				counter = 0 ;
				if (audio.isPlaying) audio.Stop () ;
			}
		} 
	}
}
