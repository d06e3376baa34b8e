/*
 * Each frame snaps this object to face the object named Govde at once, with no smoothing.
 */
using UnityEngine;

public class EnemyDonerGovdeRotate : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		Transform target = GameObject.Find("Govde").transform;
		Vector3 lookPos = target.position - transform.position;
		Quaternion newRot = Quaternion.LookRotation(lookPos);
		transform.rotation = newRot;
	}
}
