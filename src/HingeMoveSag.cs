/*
 * Adjusts this object's hinge motor speed from held touches and releases it when the screen is not
 * touched. Start enlarges the object by 0.1 on each axis, once.
 */
using System;
using UnityEngine;

[Serializable]
public class HingeMoveSag : MonoBehaviour
{
    public int maxVelocityForward;
    public int maxVelocityBackward;
    public GUITexture forwardPicture;
    public GUITexture backwardPicture;
    public GUITexture leftPicture;
    public GUITexture rightPicture;
    private int i;

    public virtual void Start()
    {
        this.transform.localScale = this.transform.localScale +
            new Vector3(0.1f, 0.1f, 0.1f);
    }

    public virtual void Update()
    {
        i = 0;
        for (; i < Input.touches.Length; ++i)
        {
            // Only fingers held still count, so each stationary finger changes the speed by 5 per
            // frame.
            if (Input.touches[i].phase != TouchPhase.Stationary)
                continue;
            // The limit is checked before adding, so the speed can pass it by up to 5: with
            // maxVelocityForward 12, a speed of 10 passes the check and becomes 15. The right
            // picture raises speed the same way as the forward one, and a touch over both adds 10.
            if (forwardPicture.HitTest(Input.touches[i].position) &&
                maxVelocityForward > this.hingeJoint.motor.targetVelocity)
            {
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity += 5f;
                this.hingeJoint.motor = motor;
            }
            // Backward and left lower the speed toward -maxVelocityBackward under the same rule.
            if (backwardPicture.HitTest(Input.touches[i].position) &&
                -maxVelocityBackward < this.hingeJoint.motor.targetVelocity)
            {
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity -= 5f;
                this.hingeJoint.motor = motor;
            }
            if (rightPicture.HitTest(Input.touches[i].position) &&
                maxVelocityForward > this.hingeJoint.motor.targetVelocity)
            {
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity += 5f;
                this.hingeJoint.motor = motor;
            }
            if (leftPicture.HitTest(Input.touches[i].position) &&
                -maxVelocityBackward < this.hingeJoint.motor.targetVelocity)
            {
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity -= 5f;
                this.hingeJoint.motor = motor;
            }
        }
        // The speed resets to 0 only when no finger touches the screen; touches that are moving
        // keep the last speed.
        if (Input.touchCount != 0)
            return;
        JointMotor stopMotor = this.hingeJoint.motor;
        stopMotor.targetVelocity = 0f;
        this.hingeJoint.motor = stopMotor;
    }
}
