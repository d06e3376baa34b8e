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
	bool isanchored = true;

	void Update () {
		bool a = true;
		for (i = 0; i < Input.touches.Length; i++) 
		{
		if(Input.touches[i].phase == TouchPhase.Began)
		{
		if(anchorPicture.HitTest(Input.touches[i].position))
		{
				if(isanchored == false)
				{
				GameObject.Find("attack_boat").rigidbody.constraints = RigidbodyConstraints.FreezePosition;
				isanchored = true;
				}
				else if(isanchored == a)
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
					int a1 = 800;
					JointMotor motor1 = GameObject.Find("pervane1").hingeJoint.motor;
					motor1.targetVelocity = a1;
					GameObject.Find("pervane1").hingeJoint.motor = motor1;
					int b = 800;
					JointMotor motor2 = GameObject.Find("pervane2").hingeJoint.motor;
					motor2.targetVelocity = b;
					GameObject.Find("pervane2").hingeJoint.motor = motor2;
				}
				else if(backwardpicture.HitTest(Input.touches[i].position))	//if you hit this image, move back
				{
					blwheelcollider.motorTorque = -1;
					brwheelcollider.motorTorque = -1;
					flwheelcollider.motorTorque = -1;
					frwheelcollider.motorTorque = -1;
					int a2 = -800;
					JointMotor motor1 = GameObject.Find("pervane1").hingeJoint.motor;
					motor1.targetVelocity = a2;
					GameObject.Find("pervane1").hingeJoint.motor = motor1;
					int b = -800;
					JointMotor motor2 = GameObject.Find("pervane2").hingeJoint.motor;
					motor2.targetVelocity = b;
					GameObject.Find("pervane2").hingeJoint.motor = motor2;
				}
				
				else if(leftpicture.HitTest(Input.touches[i].position) && frwheelcollider.steerAngle <= 20)
				{
						frwheelcollider.steerAngle = frwheelcollider.steerAngle + 0.5f;
						flwheelcollider.steerAngle = flwheelcollider.steerAngle + 0.5f;
						int c1 = -20;
						JointMotor motor1 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
						motor1.targetVelocity = c1;
						GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor1;
						int d = -20;
						JointMotor motor2 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
						motor2.targetVelocity = d;
						GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor2;
				}
				else if(rightpicture.HitTest(Input.touches[i].position) && frwheelcollider.steerAngle >= -20)
				{
						frwheelcollider.steerAngle = frwheelcollider.steerAngle - 0.5f;
						flwheelcollider.steerAngle = flwheelcollider.steerAngle - 0.5f;
						int c = 20;
						JointMotor motor1 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
						motor1.targetVelocity = c;
						GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor1;
						int d = 20;
						JointMotor motor2 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
						motor2.targetVelocity = d;
						GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor2;
				}
				else if(kapakUPpicture.HitTest(Input.touches[i].position))
				{
					int e = 30;
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = e;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
				}
				else if(kapakDOWNpicture.HitTest(Input.touches[i].position))
				{
					int e = -30;
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = e;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
				}
			}
				else
				{
					blwheelcollider.motorTorque = 0;
					brwheelcollider.motorTorque = 0;
					flwheelcollider.motorTorque = 0;
					frwheelcollider.motorTorque = 0;
					int e = 0;
					JointMotor motor1 = GameObject.Find("attack_boat_kapak").hingeJoint.motor;
					motor1.targetVelocity = e;
					GameObject.Find("attack_boat_kapak").hingeJoint.motor = motor1;
					frwheelcollider.steerAngle = frwheelcollider.steerAngle - 0;
					flwheelcollider.steerAngle = flwheelcollider.steerAngle - 0;
					int k = 0;
					JointMotor motor5 = GameObject.Find("pervane_baglayici1").hingeJoint.motor;
					motor5.targetVelocity = k;
					GameObject.Find("pervane_baglayici1").hingeJoint.motor = motor5;
					int l = 0;
					JointMotor motor6 = GameObject.Find("pervane_baglayici2").hingeJoint.motor;
					motor6.targetVelocity = l;
					GameObject.Find("pervane_baglayici2").hingeJoint.motor = motor6;
					int m = 0;
					JointMotor motor7 = GameObject.Find("pervane1").hingeJoint.motor;
					motor7.targetVelocity = m;
					GameObject.Find("pervane1").hingeJoint.motor = motor7;
					int n = 0;
					JointMotor motor8 = GameObject.Find("pervane2").hingeJoint.motor;
					motor8.targetVelocity = n;
					GameObject.Find("pervane2").hingeJoint.motor = motor8;
				}				
       	 }
		}
	}
}
