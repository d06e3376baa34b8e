/*
 * Rotates this object's hinge joint from touch input. A touch that begins on leftPicture drives
 * the motor at -20, and one that begins on rightPicture drives it at 20. The finger that started
 * the motion is remembered, and lifting that finger sets the velocity back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class HingeDonerGovdeRotate : MonoBehaviour
{
    public GUITexture leftPicture;
    public GUITexture rightPicture;
    private int i;
    private int rotateFingerId;

    public virtual void Update()
    {
        i = 0;
        while (i < Input.touches.Length)
        {
            if (Input.touches[i].phase == TouchPhase.Began)
            {
                // Left is tested first, so a touch over both pictures turns at -20.
                if (leftPicture.HitTest(Input.touches[i].position))
                {
                    JointMotor motor = this.gameObject.hingeJoint.motor;
                    motor.targetVelocity = -20f;
                    this.gameObject.hingeJoint.motor = motor;
                    rotateFingerId = Input.touches[i].fingerId;
                }
                else
                {
                    if (rightPicture.HitTest(Input.touches[i].position))
                    {
                        JointMotor motor = this.gameObject.hingeJoint.motor;
                        motor.targetVelocity = 20f;
                        this.gameObject.hingeJoint.motor = motor;
                        rotateFingerId = Input.touches[i].fingerId;
                    }
                }
            }
            if (Input.touches[i].phase == TouchPhase.Ended && Input.touches[i].fingerId == rotateFingerId)
            {
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity = 0f;
                this.hingeJoint.motor = motor;
            }
            ++i;
        }
    }
}
