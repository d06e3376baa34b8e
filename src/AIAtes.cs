/*
 * Each frame turns this object smoothly toward the object named Govde. When a ray from
 * RaycastStartPoint hits something tagged Player within range, it fires one mermi along its
 * forward axis per five-second timer cycle.
 */
using UnityEngine;

public class AIAtes : MonoBehaviour {

	public GameObject mermi;
	private Transform target;
	private GameObject bullet;
	private float myTimer = 5.0f;
	public int mermihizi = 1000;
	private int counter;
	public GameObject RaycastStartPoint;
	public int range = 1000;
	public bool isTargetFound;

	
	void Update () {
        // Every layer except Ignore_Aim_Raycast can block or receive the aim ray.
        int layerMask = 1 << LayerMask.NameToLayer("Ignore_Aim_Raycast");
        layerMask = ~layerMask;
        RaycastHit hit;
		Vector3 direction  = RaycastStartPoint.transform.TransformDirection(Vector3.left);
		Ray ray = new Ray(RaycastStartPoint.transform.position, direction);
		target = GameObject.Find("Govde").transform;
		Vector3 lookPos = target.position - gameObject.transform.position;
		Quaternion newRot = Quaternion.LookRotation(lookPos);
		transform.rotation = Quaternion.Slerp(transform.rotation, newRot, Time.deltaTime);
			if (Physics.Raycast(ray,out hit,Mathf.Infinity,layerMask))
				{
				Debug.DrawLine(RaycastStartPoint.transform.position, hit.point);
					if(myTimer > 0 && hit.collider.CompareTag("Player")) 
					{
					isTargetFound = true;
						// myTimer only falls while the Player is hit, so the shot comes after
						// about 0.1 s of sight (5.0 down to 4.9). counter then blocks further
						// shots until the reset below.
						if(myTimer <= 4.9f && counter != 1 && lookPos.magnitude < range)
						{
						bullet = Instantiate(mermi,transform.position,transform.rotation) as GameObject;
						bullet.rigidbody.velocity = transform.forward * mermihizi;
						counter++;
						}
						

					myTimer -= Time.deltaTime;
					}
				}
		if(myTimer <= 0)
		{
			myTimer = 5.0f;
			counter = 0;
		}
		// When Roketatar_Bas has a Rigidbody, the AIAtes on Roketatar_Bas1 is disabled.
		if(GameObject.Find("Roketatar_Bas").rigidbody != null){ ((AIAtes)GameObject.Find("Roketatar_Bas1").GetComponent(typeof(AIAtes))).enabled = false;}
	}
}
