/*
 * Moves the player forward along z at accelerateSpeed each frame until Controller.crashed, copying
 * that speed to Controller.speed and deriving engine pitch and camera zoom from it. The static
 * accelerating, braking and turn flags are read here but set elsewhere. The pickup and event
 * methods add score scaled by Controller.times, play a clip and spawn a message or effect prefab.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Player : MonoBehaviour {
	
	public float zRot = 0;
	public float zRot2 = 0;
	
	public bool turbo = false;
	public float turboSpeed = 20;
	
	public bool gameEnd;
	
	public static bool accelerating;
	
	public float accelerateSpeed = 10;
	public float maxSpeed = 40;
	
	public static bool braking;
	public static bool turnLeft;
	public static bool turnRight;
	
	public AudioClip scoreAudio;
	public AudioClip yeah;
	public AudioClip timeAudio;
	public AudioClip overTakeSound;
	
	IEnumerator Start (){
	maxSpeed = 40;
	audio.Play();
	gameEnd = false;
	yield return new WaitForSeconds (0.2f);
	player_Object = GameObject.Find("Player_Object");
	}
	
	public GameObject player_Object;
	
	void Coins (){
	// Each multiplier step adds 10 points, so with Controller.times at 3 a coin gives 30.
	Controller.score = Controller.score + (10 * Controller.times);
	audio.PlayOneShot(scoreAudio);
	Instantiate (message_Score_S);
	GameObject star = Instantiate (starEffect) as GameObject;
	star.transform.position = transform.position;
	// Parenting the effect keeps it on the player as it moves forward.
	star.transform.parent = transform;
	}
	
	void Coins_G (){
	Controller.score = Controller.score + (100 * Controller.times);
	audio.PlayOneShot(timeAudio);
	Instantiate (message_Score_G);
	GameObject star = Instantiate (starEffect) as GameObject;
	star.transform.position = transform.position;
	star.transform.parent = transform;
	}
	
	public GameObject starEffect;
	public GameObject magnet;
	public GameObject message_Score_S;
	public GameObject message_Score_M;
	public GameObject message_Score_G;
	public GameObject message_Time_Add;
	public GameObject magnetGUI;
	
	void Magnet (){
	audio.PlayOneShot(timeAudio);
	Instantiate (magnetGUI);
	GameObject star = Instantiate (starEffect) as GameObject;
	star.transform.position = transform.position;
	star.transform.parent = transform;
	}
	
	void TimeAdd (){
	Timer.time = Timer.time + 1;
	audio.PlayOneShot(timeAudio);
	Instantiate (message_Time_Add);
	GameObject star = Instantiate (starEffect) as GameObject;
	star.transform.position = transform.position;
	star.transform.parent = transform;
	}
	
	void OverTake(){
	Instantiate (message_Score_S);
	audio.PlayOneShot(overTakeSound);
	Controller.score = Controller.score + (100 * Controller.times);
	Controller.overtakes++;
	}
	
	public Camera cameraObject;
	
	void CriminalKilled(){
	Instantiate (message_Score_G);
	audio.PlayOneShot(yeah);
	Controller.score = Controller.score + (1000 * Controller.times);
	}
	
	public GameObject[] criminal;
	public int criminalQTY = 1;
	void CriminalPassed(){
	
	GameObject criminalObject = Instantiate (criminal[Random.Range(0, criminalQTY)]) as GameObject;
	Vector3 criminalPosition = criminalObject.transform.position;
	criminalPosition.x = transform.position.x;
	// Spawned 120 units ahead of the player in its current lane.
	criminalPosition.z = transform.position.z + 120;
	criminalObject.transform.position = criminalPosition;
	}
	
	void Update(){
		
		// Camera zoom only changes while Weapon.canShoot is true.
		if(Weapon.canShoot == true){
		if(accelerating == true && Controller.crashed != true){
		if(cameraObject.fieldOfView < 64)
		cameraObject.fieldOfView += 20 * Time.deltaTime;
		}else{
		
		if(Controller.crashed != true){
		if(cameraObject.fieldOfView > 60)
		cameraObject.fieldOfView -= 10 * Time.deltaTime;
		}
		}
		// Below 59 the field of view is pushed up quickly, 120 per second, whatever the throttle
		// state.
		if(cameraObject.fieldOfView < 59)
		cameraObject.fieldOfView += 120 * Time.deltaTime;
		}
		
		
	if(Controller.crashed != true){
	// Set before the acceleration check below, so the check sees last frame's speed and
	// accelerateSpeed can pass maxSpeed by one frame's step.
	Controller.speed = accelerateSpeed;
	Vector3 position = transform.position;
	position.z = transform.position.z + accelerateSpeed * Time.deltaTime;
	transform.position = position;
	
	
	// Pitch is 1 at speed 26; at a speed of 40 it is about 1.54.
	audio.pitch = accelerateSpeed/26;
	
		if(accelerating == true && braking != true && Controller.speed <= maxSpeed){
			accelerateSpeed+= 30 * Time.deltaTime;
		}
		
		// With neither throttle nor brake, speed coasts down 2 per second until it reaches 10.
		if(accelerating != true && braking != true && accelerateSpeed > 10){
			accelerateSpeed-= 2 * Time.deltaTime;
		}
	}

	// Runs even after a crash, and also when time runs out; it sheds 60 per second while speed is
	// above 2.
	if(braking == true || Controller.timesUp == true){
		if(accelerateSpeed > 2){
			accelerateSpeed-= 60 * Time.deltaTime;
		}
	
		// Applied after the speed-based pitch is set, so it only trims this frame's value, and
		// stops once pitch is under 1.
		if(audio.pitch >= 1)
		audio.pitch -= 0.6f * Time.deltaTime;
		
	}
	
	if(Controller.crashed == true){
	// Stopped every frame while crashed.
	audio.Stop();
	}
	
	}
	
}
