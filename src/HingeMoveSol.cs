/*
 * Drives one wheel's hinge motor from four on-screen buttons and bends the engine sound on the
 * object named Govde. Forward and left raise the target velocity by 5 per frame, and backward and
 * right lower it by 5. Each step also nudges the shared pitch up, to a cap that depends on the
 * button. With no finger on the screen the motor stops at once and the pitch sinks back slowly.
 */
using UnityEngine;
using System;

[Serializable]
public class HingeMoveSol : MonoBehaviour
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
		// Grows the object by 0.1 on every axis once, on top of its scene scale.
		transform.localScale = transform.localScale + new Vector3(0.1f, 0.1f, 0.1f);
	}
	
	public virtual void Update()
	{
		i = 0;
		for ( ; i < Input.touches.Length; i++ )
		{
			// Only Stationary touches count, so a finger in its first frame or while sliding does
			// not drive the wheel.
			if ( Input.touches[i].phase == TouchPhase.Stationary )
			{
				if ( forwardPicture.HitTest(Input.touches[i].position) )
				{
					// The limit is checked before adding, so the velocity can pass it by one step:
					// with maxVelocityForward 12 it goes 0, 5, 10, 15 and stops.
					if ( !(maxVelocityForward <= hingeJoint.motor.targetVelocity) )
					{
						// JointMotor is a struct, so it is copied, changed and assigned back for
						// the joint to see the change.
						JointMotor motor = hingeJoint.motor;
						motor.targetVelocity = hingeJoint.motor.targetVelocity + 5;
						hingeJoint.motor = motor;
						if ( !(GameObject.Find("Govde").audio.pitch > 1.6f) )
						{
							GameObject.Find("Govde").audio.pitch = GameObject.Find("Govde").audio.pitch + 0.005f;
						}
					}
				}
				if ( backwardPicture.HitTest(Input.touches[i].position) )
				{
					if ( !(-maxVelocityBackward >= hingeJoint.motor.targetVelocity) )
					{
						JointMotor motor = hingeJoint.motor;
						motor.targetVelocity = hingeJoint.motor.targetVelocity - 5;
						hingeJoint.motor = motor;
						if ( !(GameObject.Find("Govde").audio.pitch > 1.4f) )
						{
							GameObject.Find("Govde").audio.pitch = GameObject.Find("Govde").audio.pitch + 0.005f;
						}
					}
				}
				if ( rightPicture.HitTest(Input.touches[i].position) )
				{
					if ( !(-maxVelocityBackward >= hingeJoint.motor.targetVelocity) )
					{
						JointMotor motor = hingeJoint.motor;
						motor.targetVelocity = hingeJoint.motor.targetVelocity - 5;
						hingeJoint.motor = motor;
						if ( !(GameObject.Find("Govde").audio.pitch > 1.2f) )
						{
							GameObject.Find("Govde").audio.pitch = GameObject.Find("Govde").audio.pitch + 0.005f;
						}
					}
				}
				if ( leftPicture.HitTest(Input.touches[i].position) )
				{
					if ( !(maxVelocityForward <= hingeJoint.motor.targetVelocity) )
					{
						JointMotor motor = hingeJoint.motor;
						motor.targetVelocity = hingeJoint.motor.targetVelocity + 5;
						hingeJoint.motor = motor;
						if ( !(GameObject.Find("Govde").audio.pitch > 1.2f) )
						{
							GameObject.Find("Govde").audio.pitch = GameObject.Find("Govde").audio.pitch + 0.005f;
						}
					}
				}
			}
		}
		if ( Input.touchCount == 0 )
		{
			JointMotor motor = hingeJoint.motor;
			motor.targetVelocity = 0;
			hingeJoint.motor = motor;
			if ( !(GameObject.Find("Govde").audio.pitch < 0.7f) )
			{
				GameObject.Find("Govde").audio.pitch = GameObject.Find("Govde").audio.pitch - 0.005f;
			}
		}
	}
}
