/*
 * Drives attack_boat from on-screen GUITexture buttons by reading every touch each frame. A touch
 * that begins on anchorPicture toggles the boat's Rigidbody between frozen position and free.
 * Stationary touches on the other buttons set wheel motor torque, front-wheel steering, and hinge
 * motor speeds for pervane1/2, pervane_baglayici1/2 and attack_boat_kapak. A touch in any other
 * phase zeroes torque and those motors but keeps the current steer angle. With several touches,
 * the last one handled in the frame has the final say.
 */
using UnityEngine;

public class Boat_Move : MonoBehaviour {
	
	public GUITexture forwardpicture;
	public GUITexture backwardpicture;
	public GUITexture leftpicture;
	public GUITexture rightpicture;
	public GUITexture kapakUPpicture;
	public GUITexture kapakDOWNpicture;
	public GUITexture anchorPicture;
	public WheelCollider blwheelcollider;
	public WheelCollider brwheelcollider;
	public WheelCollider flwheelcollider;
	public WheelCollider frwheelcollider;
	int i;
	/// <summary>
	/// Starts true, so the first anchor tap clears the constraints; this script does not set the
	/// constraints at start.
	/// </summary>
	bool isanchored = true;

	void Update () {
		for (i = 0; i < Input.touches.Length; i++) 
		{
		// Began touches only ever reach the anchor check; the movement buttons respond from the
		// next frame, once the touch is Stationary.
		if(Input.touches[i].phase == TouchPhase.Began)
		{
		if(anchorPicture.HitTest(Input.touches[i].position))
		{
				if(isanchored == false)
				{
				// FreezePosition leaves rotation free, so the boat can still turn in place while
				// anchored.
				GameObject.Find("attack_boat").rigidbody.constraints = RigidbodyConstraints.FreezePosition;
				isanchored = true;
				}
				else if(isanchored)
				{
				GameObject.Find("attack_boat").rigidbody.constraints = RigidbodyConstraints.None;
				isanchored = false;
				}
		}
		}
		else
		{
			if(Input.touches[i].phase == TouchPhase.Stationary)
			{
				if(forwardpicture.HitTest(Input.touches[i].position)) //if you hit this image, move forward
				{	
					blwheelcollider.motorTorque = 1;
					brwheelcollider.motorTorque = 1;
					flwheelcollider.motorTorque = 1;
					frwheelcollider.motorTorque = 1;
					// JointMotor is a struct, so it is copied, changed and assigned back; changing
					// the copy alone would not affect the joint.
					JointMotor motor1 = GameObject.Find("pervane1").hingeJoint.motor;
					motor1.targetVelocity = 800;
					GameObject.Find("pervane1").hingeJoint.motor = motor1;
					JointMotor motor2 = GameObject.Find("pervane2").hingeJoint.motor;
					motor2.targetVelocity = 800;
					GameObject.Find("pervane2").hingeJoint.motor = motor2;
				}
				else if(backwardpicture.HitTest(Input.touches[i].position))	//if you hit this image, move back
				{
					blwheelcollider.motorTorque = -1;
					brwheelcollider.motorTorque = -1;
					flwheelcollider.motorTorque = -1;
					frwheelcollider.motorTorque = -1;
					JointMotor motor1 = GameObject.Find("pervane1").hingeJoint.motor;
					motor1.targetVelocity = -800;
					GameObject.Find("pervane1").hingeJoint.motor = motor1;
					JointMotor motor2 = GameObject.Find("pervane2").hingeJoint.motor;
					motor2.targetVelocity = -800;
					GameObject.Find("pervane2").hingeJoint.motor = motor2;
				}
				
				else if(leftpicture.HitTest(Input.touches[i].position) && frwheelcollider.steerAngle <= 20)
				{
						frwheelcollider.steerAngle = frwheelcollider.steerAngle + 0.5f;
						flwheelcollider.steerAngle = flwheelcollider.steerAngle + 0.5f;
						JointMotor motor1 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
						motor1.targetVelocity = -20;
						GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor1;
						JointMotor motor2 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
						motor2.targetVelocity = -20;
						GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor2;
				}
				else if(rightpicture.HitTest(Input.touches[i].position) && frwheelcollider.steerAngle >= -20)
				{
						frwheelcollider.steerAngle = frwheelcollider.steerAngle - 0.5f;
						flwheelcollider.steerAngle = flwheelcollider.steerAngle - 0.5f;
						JointMotor motor1 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
						motor1.targetVelocity = 20;
						GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor1;
						JointMotor motor2 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
						motor2.targetVelocity = 20;
						GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor2;
				}
				else if(kapakUPpicture.HitTest(Input.touches[i].position))
				{
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = 30;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
				}
				else if(kapakDOWNpicture.HitTest(Input.touches[i].position))
				{
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = -30;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
				}
			}
				else
				{
					blwheelcollider.motorTorque = 0;
					brwheelcollider.motorTorque = 0;
					flwheelcollider.motorTorque = 0;
					frwheelcollider.motorTorque = 0;
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = 0;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
					// Subtracting zero leaves both steer angles as they were, so the wheels stay
					// turned after release.
					frwheelcollider.steerAngle = frwheelcollider.steerAngle - 0;
					flwheelcollider.steerAngle = flwheelcollider.steerAngle - 0;
					JointMotor motor5 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
					motor5.targetVelocity = 0;
					GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor5;
					JointMotor motor6 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
					motor6.targetVelocity = 0;
					GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor6;
					JointMotor motor7 = GameObject.Find("pervane1").hingeJoint.motor;
					motor7.targetVelocity = 0;
					GameObject.Find("pervane1").hingeJoint.motor = motor7;
					JointMotor motor8 = GameObject.Find("pervane2").hingeJoint.motor;
					motor8.targetVelocity = 0;
					GameObject.Find("pervane2").hingeJoint.motor = motor8;
				}				
       	 }
		}
	}
}
