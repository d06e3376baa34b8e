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

    public HingeMoveSag()
    {
    }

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
            if (Input.touches[i].phase != TouchPhase.Stationary)
                continue;
            if (forwardPicture.HitTest((Vector3) Input.touches[i].position) &&
                (float) maxVelocityForward > this.hingeJoint.motor.targetVelocity)
            {
                float velocity = this.hingeJoint.motor.targetVelocity + 5f;
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity = velocity;
                this.hingeJoint.motor = motor;
            }
            if (backwardPicture.HitTest((Vector3) Input.touches[i].position) &&
                (float) -maxVelocityBackward < this.hingeJoint.motor.targetVelocity)
            {
                float velocity = this.hingeJoint.motor.targetVelocity - 5f;
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity = velocity;
                this.hingeJoint.motor = motor;
            }
            if (rightPicture.HitTest((Vector3) Input.touches[i].position) &&
                (float) maxVelocityForward > this.hingeJoint.motor.targetVelocity)
            {
                float velocity = this.hingeJoint.motor.targetVelocity + 5f;
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity = velocity;
                this.hingeJoint.motor = motor;
            }
            if (leftPicture.HitTest((Vector3) Input.touches[i].position) &&
                (float) -maxVelocityBackward < this.hingeJoint.motor.targetVelocity)
            {
                float velocity = this.hingeJoint.motor.targetVelocity - 5f;
                JointMotor motor = this.hingeJoint.motor;
                motor.targetVelocity = velocity;
                this.hingeJoint.motor = motor;
            }
        }
        if (Input.touchCount != 0)
            return;
        JointMotor stopMotor = this.hingeJoint.motor;
        stopMotor.targetVelocity = 0f;
        this.hingeJoint.motor = stopMotor;
    }

    public virtual void Main()
    {
    }
}
