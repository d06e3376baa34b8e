/*
 * Switches which scripts respond to input each time a touch begins on this object's GUITexture.
 * Going to the boat disables the scripts on Doner_Govde, Top and the ten TekerSag/TekerSol wheels.
 * It also points the Main Camera's SmoothFollow at Boat_Follower, enables Boat_Move and shows
 * Anchor_Text. Going back reverses each of these and points the camera at Top. Every object is
 * looked up by name on each switch, so a missing name makes GameObject.Find return null and the
 * switch throw part way.
 */
using UnityEngine;

public class Change_Vehicle : MonoBehaviour {
	int i;
	/// <summary>
	/// false means the Doner_Govde, Top and wheel scripts are active; the first tap moves control
	/// to Boat_Move.
	/// </summary>
	bool isVehicleChanged = false;
	void Update () {
		for (i = 0; i < Input.touches.Length; i++) 
		{
			// Two touches beginning on the button in the same frame toggle twice and end where
			// they started.
			if(guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Began) 
			{
				if(isVehicleChanged == false)
				{
					((HingeDonerGovdeRotate)GameObject.Find ("Doner_Govde").GetComponent(typeof(HingeDonerGovdeRotate))).enabled = false;
					((MoveGunupdown)GameObject.Find ("Top").GetComponent(typeof(MoveGunupdown))).enabled = false;
					((TankFire)GameObject.Find ("Top").GetComponent(typeof(TankFire))).enabled = false;
					((SmoothFollow)GameObject.Find ("Main Camera").GetComponent(typeof(SmoothFollow))).target = GameObject.Find("Boat_Follower").transform;
					((Boat_Move)GameObject.Find ("attack_boat").GetComponent(typeof(Boat_Move))).enabled = true;
					((MoveGunupdown)GameObject.Find ("Top").GetComponent(typeof(MoveGunupdown))).enabled = false;
					((HingeMoveSag)GameObject.Find ("TekerSag1").GetComponent(typeof(HingeMoveSag))).enabled = false;
					((HingeMoveSag)GameObject.Find ("TekerSag2").GetComponent(typeof(HingeMoveSag))).enabled = false;
					((HingeMoveSag)GameObject.Find ("TekerSag3").GetComponent(typeof(HingeMoveSag))).enabled = false;
					((HingeMoveSag)GameObject.Find ("TekerSag4").GetComponent(typeof(HingeMoveSag))).enabled = false;
					((HingeMoveSag)GameObject.Find ("TekerSag5").GetComponent(typeof(HingeMoveSag))).enabled = false;
					((HingeMoveSol)GameObject.Find ("TekerSol1").GetComponent(typeof(HingeMoveSol))).enabled = false;
					((HingeMoveSol)GameObject.Find ("TekerSol2").GetComponent(typeof(HingeMoveSol))).enabled = false;
					((HingeMoveSol)GameObject.Find ("TekerSol3").GetComponent(typeof(HingeMoveSol))).enabled = false;
					((HingeMoveSol)GameObject.Find ("TekerSol4").GetComponent(typeof(HingeMoveSol))).enabled = false;
					((HingeMoveSol)GameObject.Find ("TekerSol5").GetComponent(typeof(HingeMoveSol))).enabled = false;
					Color c1 = GameObject.Find("Anchor_Text").guiText.color;
					// Anchor_Text is shown only in boat mode; the other branch sets its alpha back
					// to 0.
					c1.a = 255;
					GameObject.Find("Anchor_Text").guiText.color = c1;	
					// The flag flips only after every change above has run, so an exception part
					// way leaves it unchanged.
					isVehicleChanged = true;
				}
				else if(isVehicleChanged)
				{
					Color c2 = GameObject.Find("Anchor_Text").guiText.color;
					c2.a = 0;
					GameObject.Find("Anchor_Text").guiText.color = c2;
					((HingeDonerGovdeRotate)GameObject.Find ("Doner_Govde").GetComponent(typeof(HingeDonerGovdeRotate))).enabled = true;
					((MoveGunupdown)GameObject.Find ("Top").GetComponent(typeof(MoveGunupdown))).enabled = true;
					((TankFire)GameObject.Find ("Top").GetComponent(typeof(TankFire))).enabled = true;
					((HingeMoveSag)GameObject.Find ("TekerSag1").GetComponent(typeof(HingeMoveSag))).enabled = true;
					((HingeMoveSag)GameObject.Find ("TekerSag2").GetComponent(typeof(HingeMoveSag))).enabled = true;
					((HingeMoveSag)GameObject.Find ("TekerSag3").GetComponent(typeof(HingeMoveSag))).enabled = true;
					((HingeMoveSag)GameObject.Find ("TekerSag4").GetComponent(typeof(HingeMoveSag))).enabled = true;
					((HingeMoveSag)GameObject.Find ("TekerSag5").GetComponent(typeof(HingeMoveSag))).enabled = true;
					((HingeMoveSol)GameObject.Find ("TekerSol1").GetComponent(typeof(HingeMoveSol))).enabled = true;
					((HingeMoveSol)GameObject.Find ("TekerSol2").GetComponent(typeof(HingeMoveSol))).enabled = true;
					((HingeMoveSol)GameObject.Find ("TekerSol3").GetComponent(typeof(HingeMoveSol))).enabled = true;
					((HingeMoveSol)GameObject.Find ("TekerSol4").GetComponent(typeof(HingeMoveSol))).enabled = true;
					((HingeMoveSol)GameObject.Find ("TekerSol5").GetComponent(typeof(HingeMoveSol))).enabled = true;
					((SmoothFollow)GameObject.Find ("Main Camera").GetComponent(typeof(SmoothFollow))).target = GameObject.Find("Top").transform;
					((Boat_Move)GameObject.Find ("attack_boat").GetComponent(typeof(Boat_Move))).enabled = false;
					// Back to false, so the next tap switches to the boat again.
					isVehicleChanged = false;
				}
		}
	}
}
}
