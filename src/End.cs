using UnityEngine;

public class End : MonoBehaviour {
	public GameObject endFrame;

	void OnTriggerEnter(){
		GameObject clone =null;
		clone = Instantiate(endFrame,endFrame.transform.position,endFrame.transform.rotation) as GameObject;
	}
}
