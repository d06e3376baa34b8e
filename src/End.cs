using UnityEngine;

public class End : MonoBehaviour {
	public GameObject endFrame;
	bool isCreated;

	void OnTriggerEnter(Collider other){
		if(other.gameObject.name != "Govde" || isCreated) return;
		GameObject clone =null;
		clone = Instantiate(endFrame,endFrame.transform.position,endFrame.transform.rotation) as GameObject;
		isCreated = true;
	}
}
