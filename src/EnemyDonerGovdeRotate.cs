using UnityEngine;

public class EnemyDonerGovdeRotate : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		Transform govde = GameObject.Find("Top(Enemy)").transform;
		Quaternion gorel = Quaternion.EulerRotation(govde.eulerAngles.x,govde.eulerAngles.y,govde.eulerAngles.z);
		Transform target = GameObject.Find("Govde").transform;
		Vector3 lookPos = target.position - transform.position;
		Quaternion newRot = Quaternion.LookRotation(lookPos);
		transform.rotation = newRot;
	}
}
