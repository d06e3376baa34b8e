/*
 * Drives an enemy tank by setting the target velocity of ten named wheel hinge motors, choosing
 * each frame what to do from a randomly picked mode and two sideways raycasts. Update works as a
 * small state machine: i1 selects drive (1), left turn (2) or right turn (3); isStopped records
 * whether the motors were last stopped; isNewRandomRequired tells the next frame to draw a new
 * mode. The five motor methods differ only in the velocities they write: 100 or -100 for every
 * wheel, 0 to stop, or opposite signs on the TekerSag and TekerSol sets to turn. Turns last about
 * three seconds, counted down in the two public timers.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyTankMoveAI : MonoBehaviour
{
    public GameObject AICollider;
    private bool moveForward;
    private bool moveBackward;
    /// <summary>
    /// True when the last motor command was Stop or none has been issued yet; nearly every branch
    /// in Update tests it, so each motor call there is paired with updating it in the same step.
    /// </summary>
    private bool isStopped;
    /// <summary>
    /// When set, the next Update draws a fresh i1 before deciding anything; it starts true so the
    /// very first frame chooses a mode.
    /// </summary>
    private bool isNewRandomRequired;
    /// <summary>
    /// Current mode, drawn as 1, 2 or 3: 1 drives forward or backward depending on the ray
    /// distances, 2 turns left, 3 turns right. Being public it shows in the Inspector, but each new
    /// draw overwrites whatever is set there.
    /// </summary>
    public int i1;
    /// <summary>
    /// Seconds of left turning still to run; Time.deltaTime is subtracted while mode 2 is active,
    /// and it is refilled to 3 when the turn ends. turnRightTimer does the same for mode 3.
    /// </summary>
    public float turnLeftTimer;
    public float turnRightTimer;

    /// <summary>
    /// Starting state: at rest, with a mode still to be drawn and both turn timers full at three
    /// seconds.
    /// </summary>
    public EnemyTankMoveAI()
    {
        isStopped = true;
        isNewRandomRequired = true;
        turnLeftTimer = 3f;
        turnRightTimer = 3f;
    }

    /// <summary>
    /// Runs once per frame and issues at most one motor command, chosen by the first matching
    /// branch of the chain below. In a frame where either sideways ray misses, nothing runs at all,
    /// so the turn timers also pause during such frames.
    /// </summary>
    public virtual void Update()
    {
        Debug.Log("is stopped = " + isStopped);
        if (isNewRandomRequired)
        {
            // The int overload of RandomRange excludes its upper bound, so this yields only 1, 2
            // or 3, matching the three modes tested below.
            i1 = UnityEngine.Random.RandomRange(1, 4);
            isNewRandomRequired = false;
        }

        RaycastHit leftHit;
        RaycastHit rightHit;
        // The tank's local left and right are converted to world space, so both rays turn with the
        // tank.
        Vector3 leftDirection = this.transform.TransformDirection(Vector3.left);
        Vector3 rightDirection = this.transform.TransformDirection(Vector3.right);
        Ray leftRay = new Ray(this.transform.position, leftDirection);
        Ray rightRay = new Ray(this.transform.position, rightDirection);
        // Both rays have no length limit. Because of &&, the right ray is cast only when the left
        // one hits, and the whole decision is skipped unless both report a hit.
        if (Physics.Raycast(leftRay, out leftHit) &&
            Physics.Raycast(rightRay, out rightHit))
        {
            // Draws the two rays in the Scene view for inspection; this has no effect on movement.
            Debug.DrawLine(this.transform.position, leftHit.point);
            Debug.DrawLine(this.transform.position, rightHit.point);
            // Mode 1 from rest: with at least 40 units clear on the left, the tank drives forward.
            // i1 is kept, so forward motion continues until one of the mode 1 stop branches
            // further down fires.
            if (leftHit.distance >= 40 && isStopped && i1 == 1)
            {
                MoveForward();
                isStopped = false;
            }
            else
            {
                // Otherwise, if the right side is at least 40 clear, the tank reverses and asks
                // for a new mode. Example: stopped, i1 = 1, left distance 30, right 55; the first
                // test fails on 30, this one passes and MoveBackward runs. The next frame may then
                // draw 2 or 3 while the wheels are still turning backward.
                if (rightHit.distance >= 40 && isStopped && i1 == 1)
                {
                    MoveBackward();
                    isStopped = false;
                    isNewRandomRequired = true;
                }
                else
                {
                    // Mode 2 from rest: starts the left turn and subtracts this frame's time from
                    // the timer.
                    if (isStopped && i1 == 2 && turnLeftTimer > 0.0)
                    {
                        turnLeftTimer -= Time.deltaTime;
                        TurnLeft();
                        isStopped = false;
                    }
                    else
                    {
                        // While the turn is running, only the timer counts down and the motors
                        // keep the velocities TurnLeft set. At 60 frames per second each frame
                        // subtracts about 0.0167, so the 3-second timer reaches zero after roughly
                        // 180 frames.
                        if (!isStopped && i1 == 2 && turnLeftTimer > 0.0)
                            turnLeftTimer -= Time.deltaTime;
                        else
                        {
                            // Timer already spent while at rest: Stop is issued again and the
                            // timer is left as it is.
                            if (isStopped && i1 == 2 && turnLeftTimer <= 0.0)
                            {
                                Stop();
                                isStopped = true;
                            }
                            else
                            {
                                // End of the left turn: refill the timer to 3, request a new mode
                                // and stop the wheels, so the next mode starts from rest.
                                if (!isStopped && i1 == 2 && turnLeftTimer <= 0.0)
                                {
                                    turnLeftTimer = 3f;
                                    isNewRandomRequired = true;
                                    Stop();
                                    isStopped = true;
                                }
                                else
                                {
                                    // Mode 3 repeats the four mode 2 cases using TurnRight and
                                    // turnRightTimer.
                                    if (isStopped && i1 == 3 &&
                                        turnRightTimer > 0.0)
                                    {
                                        turnRightTimer -= Time.deltaTime;
                                        TurnRight();
                                        isStopped = false;
                                    }
                                    else
                                    {
                                        if (!isStopped && i1 == 3 && turnRightTimer > 0.0)
                                            turnRightTimer -= Time.deltaTime;
                                        else
                                        {
                                            if (isStopped && i1 == 3 &&
                                                turnRightTimer <= 0.0)
                                            {
                                                Stop();
                                                isStopped = true;
                                            }
                                            else
                                            {
                                                if (!isStopped && i1 == 3 &&
                                                    turnRightTimer <= 0.0)
                                                {
                                                    // End of the right turn, with the same reset as at
                                                    // the end of mode 2.
                                                    turnRightTimer = 3f;
                                                    isNewRandomRequired = true;
                                                    Stop();
                                                    isStopped = true;
                                                }
                                                else
                                                {
                                                    // Mode 1 while moving: an obstacle closer than 40 on
                                                    // the left stops the tank. On later frames the first
                                                    // two branches decide again from the new distances.
                                                    if (leftHit.distance < 40 &&
                                                        !isStopped && i1 == 1)
                                                    {
                                                        Stop();
                                                        isStopped = true;
                                                    }
                                                    else
                                                    {
                                                        // The same stop applies to the right side. If the
                                                        // tank is at rest in mode 1 and neither side is 40
                                                        // clear, no motion fits, so a new mode is requested
                                                        // for the next frame.
                                                        if (rightHit.distance < 40 &&
                                                            !isStopped && i1 == 1)
                                                        {
                                                            Stop();
                                                            isStopped = true;
                                                        }
                                                        else if (isStopped && i1 == 1)
                                                            isNewRandomRequired = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets all ten wheel hinge motors to target velocity 100. Each wheel is looked up by its exact
    /// name with GameObject.Find on every call, so if an object is missing or has no hinge joint,
    /// reading hingeJoint.motor throws a NullReferenceException.
    /// </summary>
    public virtual void MoveForward()
    {
        JointMotor motor;
        // JointMotor is a struct, so the motor is read as a copy, changed, and assigned back;
        // changing the copy alone would leave the joint as it was.
        motor = GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor = motor;
    }

    /// <summary>
    /// Writes target velocity 0 to all ten wheel motors using the same lookups as MoveForward. Each
    /// motor's force and other settings are left unchanged.
    /// </summary>
    public virtual void Stop()
    {
        JointMotor motor;
        motor = GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 0f;
        GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor = motor;
    }

    /// <summary>
    /// Same as MoveForward, but with every target velocity at -100.
    /// </summary>
    public virtual void MoveBackward()
    {
        JointMotor motor;
        motor = GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor = motor;
    }

    /// <summary>
    /// Drives the TekerSag wheels at -100 and the TekerSol wheels at 100: equal speeds with
    /// opposite signs on the two sets of wheels.
    /// </summary>
    public virtual void TurnLeft()
    {
        JointMotor motor;
        motor = GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor = motor;
    }

    /// <summary>
    /// The reverse of TurnLeft: TekerSag wheels at 100, TekerSol wheels at -100.
    /// </summary>
    public virtual void TurnRight()
    {
        JointMotor motor;
        motor = GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = 100f;
        GameObject.Find("TekerSag5(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol1(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol2(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol3(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol4(Enemy)").hingeJoint.motor = motor;
        motor = GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor;
        motor.targetVelocity = -100f;
        GameObject.Find("TekerSol5(Enemy)").hingeJoint.motor = motor;
    }
}
