/*
 * Spawns endFrame once, at its own stored pose, when an object named Govde first enters this
 * trigger.
 */
using UnityEngine;

public class End : MonoBehaviour {
	public GameObject endFrame;
	bool isCreated;

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name != "Govde" || isCreated) return;
		Instantiate(endFrame,endFrame.transform.position,endFrame.transform.rotation);
		isCreated = true;
	}
}
