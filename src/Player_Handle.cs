/*
 * Drives the player vehicle. Jump and crouch are triggered by the A and S keys or by vertical
 * touch swipes. The front wheel steers from accelerometer tilt or mouse movement. Motor and brake
 * torque hold a speed cap that depends on accelerate, brake and pitch state. The static flags
 * fall, crashed, jumping and crouching are shared with other scripts and are reset in Start. Crash
 * and FallUpDown end play and spawn the restart table, while Finish spawns the next-level table.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Player_Handle : MonoBehaviour
{
	/// <summary>
	/// These statics outlive scene reloads, which is why Start sets them back to false.
	/// </summary>
	public static bool fall = false;
	public float zRot = 0f;
	public float zRot2 = 0f;
	public bool mouse = false;
	
	public GameObject rightWheelObj = null;
	public WheelCollider rightWheel = null;
	
	public WheelCollider Wheel_RR = null;
	public WheelCollider Wheel_RL = null;
	
	
	
	public float targetRot = 0f;
	public float targetRot2 = 0f;
	public GameObject[] player;
	public GameObject player_Object;
	public GameObject scoretable_next;
	public GameObject scoretable_restart;
	
	public GameObject shadow;

	public GameObject score_medium;
	public GameObject score_big;

	public static bool crashed = false;
	public static bool jumping = false;
	public static bool crouching = false;
	
	public Vector2 firstPressPos;
	public Vector2 secondPressPos;
	public Vector2 currentSwipe;
	
	public float speed = 1f;
	public float maxSpeed = 100f;
	public int acceleration = 200;
	
	public AudioClip audio_finish;
	public AudioClip audio_jump;
	public AudioClip audio_land;
	public AudioClip audio_crash;
	public AudioClip audio_fall;
	
	public GameObject effect_crash;

	public virtual void Start()
	{
		// Controller.Player is 1-based, so a value of 1 picks player[0]. The spawned child is
		// renamed so that Find and Weapon can locate it.
		GameObject player_obj = (GameObject)(Instantiate(player[Controller.Player - 1]));
		player_obj.transform.parent = base.transform;
		player_obj.name = "Player_Object";
		player_Object = GameObject.Find("Player_Object");

		shadow = GameObject.Find("Player_Shadow");
		
		Physics.gravity = new Vector3(Physics.gravity.x, -20, Physics.gravity.z);

		fall = false;
		crashed = false;
		jumping = false;
	}

	public virtual void Update()
	{
		if (Controller.canPlay == true)
		{
			if (Input.GetKeyDown(KeyCode.A))
			{
				StartCoroutine(Jump());
			}

			if (Input.GetKeyDown(KeyCode.S))
			{
				StartCoroutine(Crouch());
			}
			
			
			// Tilt steering scales accelerometer x by 20 degrees. For example, x = 0.5 gives
			// targetRot -10, and the wheel yaws +10 degrees.
			if (!mouse)
			{
				targetRot = (-Input.acceleration.x * 20f);
				zRot = Mathf.Lerp(zRot, targetRot, (Time.deltaTime * 5f));
				rightWheel.transform.localRotation = Quaternion.Euler(new Vector3(0, -targetRot, 0));
			}
			else
			{
				targetRot2 = Input.GetAxis("Mouse X") * 10f;
				zRot2 = Mathf.Lerp(zRot2, targetRot2, (Time.deltaTime * 5f));
				rightWheel.transform.localRotation = Quaternion.Euler(new Vector3(0, targetRot2, 0));
			}
			
			
			// sqrMagnitude is squared speed, so maxSpeed is a squared cap: 40 allows about 6.3
			// units per second.
			speed = rigidbody.velocity.sqrMagnitude;
			
			if (Player.accelerating == true)
				maxSpeed = 20;
			else if (Player.braking == true)
				maxSpeed = 1;
			else
			{
				// DeltaAngle maps a pitch of 350 to -10, so a slope of 2 degrees or more caps at
				// 10. At exactly 2 degrees both tests pass and the later one wins with 40.
				if(Mathf.Abs(Mathf.DeltaAngle(0, transform.eulerAngles.x)) >= 2)
					maxSpeed = 10;
				
				if(Mathf.Abs(Mathf.DeltaAngle(0, transform.eulerAngles.x)) <= 2)
					maxSpeed = 40;
			}
			
			
			// Over the cap, the rear wheels brake and drive stops. Under the cap, the front wheel
			// drives with 80 torque.
			if (speed > maxSpeed)
			{
				Wheel_RR.brakeTorque = 80;
				Wheel_RL.brakeTorque = 80;
				rightWheel.motorTorque = 0;
			}
			else
			{
				Wheel_RR.brakeTorque = 0;
				Wheel_RL.brakeTorque = 0;
				rightWheel.motorTorque = 80;
			}
		}
		else
		{
			// Outside play, the vehicle is held with the brakes and the motor is off.
			Wheel_RR.brakeTorque = 80;
			Wheel_RL.brakeTorque = 80;
			rightWheel.motorTorque = 0;
		}
			
		// Only the first touch is read. The swipe is measured from its Began position to its Ended
		// position.
		if (Input.touches.Length > 0)
		{	
			Touch firstTouch = Input.GetTouch(0);
			if (firstTouch.phase == TouchPhase.Began)
			{
				firstPressPos = new Vector2(firstTouch.position.x, firstTouch.position.y);
			}
			if (firstTouch.phase == TouchPhase.Ended)
			{
				secondPressPos = new Vector2(firstTouch.position.x, firstTouch.position.y);
				currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				// After normalizing, the direction is a unit vector. For example, a drag of (20,
				// 200) becomes about (0.1, 0.995): y is above 0 and |x| is under 0.5, so it counts
				// as a jump.
				currentSwipe.Normalize();
				
				if (!(currentSwipe.y <= 0) && (!(currentSwipe.x <= -0.5f) && !(currentSwipe.x >= 0.5f)))
				{
					StartCoroutine(Jump());
				}

				// A downward swipe whose sideways component stays within 0.5 triggers a crouch.
				if (!(currentSwipe.y >= 0) && (!(currentSwipe.x <= -0.5f) && !(currentSwipe.x >= 0.5f)))
				{
					StartCoroutine(Crouch());
				}

				if (!(currentSwipe.x >= 0) && (!(currentSwipe.y <= -0.5f) && !(currentSwipe.y >= 0.5f)))
				{
                    //horizontal swipe
				}

				if (!(currentSwipe.x <= 0) && (!(currentSwipe.y <= -0.5f) && !(currentSwipe.y >= 0.5f)))
				{
                    //horizontal swipe
				}
			}
		}   
	}
	
	public virtual IEnumerator Finish()
	{
		Controller.canPlay = false;
		base.audio.Stop();
		// PlayOneShot plays over the cleared source. The table appears after a 1-second delay.
		base.audio.PlayOneShot(audio_finish);
		yield return new WaitForSeconds(1f);
		Instantiate(scoretable_next);
	}
	
	public virtual void Score()
	{
		Controller.score += 1000;

		Instantiate(score_big);
	}

	public virtual IEnumerator Jump()
	{
		// The guard stops a jump from starting while one is in progress, or after a crash or fall.
		// The 100 points are added only when the guard passes.
		if ((Controller.canPlay == true) && (Player_Handle.jumping == false) && (Player_Handle.crashed == false) && (Player_Handle.fall == false))
		{
			Controller.score += 100;
			base.audio.Stop();
			base.audio.PlayOneShot(audio_jump);
			// Integer Range(1, 6) yields 1 to 5, and each value matches exactly one jump
			// animation.
			int trick = UnityEngine.Random.Range(1, 6);
			
			if (trick == 1)
				player_Object.animation.Play("Player_Jump_01");
			if (trick == 2)
				player_Object.animation.Play("Player_Jump_02");
			if (trick == 3)
				player_Object.animation.Play("Player_Jump_03");
			if (trick == 4)
				player_Object.animation.Play("Player_Jump_04");
			if (trick == 5)
				player_Object.animation.Play("Player_Jump_05");
			
			shadow.animation.Play();
			jumping = true;
			yield return new WaitForSeconds(0.6f);
		
			// If play ended during the 0.6-second jump, jumping stays true, which blocks further
			// jumps until Start resets it.
			if (Controller.canPlay == true)
			{
				base.audio.PlayOneShot(audio_land);
				base.audio.Play();
				player_Object.animation.Stop();
				player_Object.animation.Play("Player_Run");
				jumping = false;
			}
		
		
		}
	}
	
	public virtual IEnumerator Crouch()
	{
		// Crouch reuses the jump sound. Like Jump, it keeps its flag set if play ends mid-crouch.
		if ((Controller.canPlay == true) && (Player_Handle.crouching == false) && (Player_Handle.crashed == false) && (Player_Handle.fall == false))
		{
			base.audio.PlayOneShot(audio_jump);
			
			player_Object.animation.Play("Player_Crouch");
	
			crouching = true;
			yield return new WaitForSeconds(0.6f);
		
			if (Controller.canPlay == true)
			{
				player_Object.animation.Stop();
				player_Object.animation.Play("Player_Run");
				crouching = false;
			}
		}
	}
	
	/// <summary>
	/// Unlike FallUpDown, this has no canPlay guard, so each call spawns another effect and another
	/// restart table.
	/// </summary>
	public virtual IEnumerator Crash()
	{
		GameObject effectObject = (GameObject)(Instantiate(effect_crash));
        effectObject.transform.position = transform.position;

		
		Controller.canPlay = false;
		crashed = true;
		Controller.crashed = true;
		base.audio.Stop();
		base.audio.PlayOneShot(audio_crash);
		player_Object.animation.Play("Player_Crash");
		// The shadow is destroyed here. Jump touches the shadow only while canPlay is true, which
		// was set to false just above.
		Destroy(shadow);

		yield return new WaitForSeconds(1f);
		Instantiate(scoretable_restart);
		
	}
	
	public virtual IEnumerator FallUpDown()
	{
		if (Controller.canPlay == true)
		{
			Controller.canPlay = false;
			crashed = true;
			Controller.crashed = true;
			base.audio.Stop();
			base.audio.PlayOneShot(audio_fall);
			player_Object.animation.Play("Player_Crash");
			Destroy(shadow);
			yield return new WaitForSeconds(1f);
			Instantiate(scoretable_restart);
		}
	}
}
