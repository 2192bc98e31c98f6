/*
 * Tilts and turns the object each frame from the Player turn and brake flags while
 * Controller.canPlay is true. Turning rolls on z and yaws on y together, with rotateAngle counting
 * the yaw so the turn stops near rotateAngleMax; with no turn flag set, both step back toward
 * center. Braking pitches on x, counted by brakingAngle, and unwinds once the brake is off.
 */
using System;
using UnityEngine;

[Serializable]
public class Player_Rotation : MonoBehaviour
{
    /// <summary>
    /// Degrees per second; the roll moves at twice the yaw rate, so when rotateAngle reaches 12 the
    /// roll has changed by about 24 degrees.
    /// </summary>
    public int rotationSpeedY;
    public int rotationSpeedZ;
    public float rotateAngle;
    public float rotateAngleMax;
    /// <summary>
    /// Counted at rotationSpeedY while the pitch moves at rotationSpeedZ, so with the defaults the
    /// pitch is about 24 degrees when this reaches 12.
    /// </summary>
    public float brakingAngle;

    public Player_Rotation()
    {
        rotationSpeedY = 20;
        rotationSpeedZ = 40;
        rotateAngleMax = 12;
    }

    public virtual void Update()
    {
        if (Controller.canPlay)
        {
            // Turning //

            if (Player.turnRight && (rotateAngle < rotateAngleMax))
            {
                // Angle Set //
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - (rotationSpeedZ * Time.deltaTime));
                // The limit is checked before stepping, so rotateAngle can pass 12 by one step,
                // which is 20 × 0.02 = 0.4 degrees at 50 frames per second.
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (rotationSpeedY * Time.deltaTime), transform.eulerAngles.z);

                // Stop Going Beyond This Angle //
                rotateAngle += (rotationSpeedY * Time.deltaTime);
            }

            if (Player.turnLeft && (rotateAngle > -rotateAngleMax))
            {
                // Angle Set //
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + (rotationSpeedZ * Time.deltaTime));
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - (rotationSpeedY * Time.deltaTime), transform.eulerAngles.z);

                // Stop Going Beyond This Angle //
                rotateAngle -= (rotationSpeedY * Time.deltaTime);
            }

            // Return To Center //

            if ((Player.turnRight == false) && (Player.turnLeft == false))
            {
                // A left offset is undone with the same roll and yaw steps as a right turn, and a
                // right offset with the steps of a left turn below.
                if (rotateAngle < 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z - (rotationSpeedZ * Time.deltaTime));
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + (rotationSpeedY * Time.deltaTime), transform.eulerAngles.z);
                    rotateAngle += (rotationSpeedY * Time.deltaTime);
                }

                if (rotateAngle > 0)
                {
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + (rotationSpeedZ * Time.deltaTime));
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y - (rotationSpeedY * Time.deltaTime), transform.eulerAngles.z);
                    rotateAngle -= (rotationSpeedY * Time.deltaTime);
                }
            }

            // Braking //

            if (Player.braking && (brakingAngle < rotateAngleMax))
            {
                // Angle Set //
                transform.eulerAngles = new Vector3(transform.eulerAngles.x + (rotationSpeedZ * Time.deltaTime), transform.eulerAngles.y, transform.eulerAngles.z);
                brakingAngle += (rotationSpeedY * Time.deltaTime);
            }

            // Braking unwinds separately from turning, so a brake pitch and a turn can be applied
            // in the same frame.
            if ((Player.braking == false) && (brakingAngle > 0))
            {
                // Return To Center //

                    transform.eulerAngles = new Vector3(transform.eulerAngles.x - (rotationSpeedZ * Time.deltaTime), transform.eulerAngles.y, transform.eulerAngles.z);
                    brakingAngle -= (rotationSpeedY * Time.deltaTime);
            }
        }
    }
}
