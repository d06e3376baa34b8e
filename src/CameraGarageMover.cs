/*
 * Moves the camera through the scene points Pos1 to Pos5 in order while turning it toward Govde,
 * and fades in three menu GUITextures as it nears Pos2. pos1 serves as the current target. Each
 * time the camera comes within 0.4 of a point, pos1 is replaced by the next one, ending at Pos5.
 */
using UnityEngine;

public class CameraGarageMover : MonoBehaviour {

	private Vector3 pos1;
	private Vector3 pos2;
	private Vector3 pos3;
	private Vector3 pos4;
	private Vector3 pos5;

	// Use this for initialization
	void Awake () {
			// Positions are read once, so moving these marker objects later does not change the
			// path.
			pos1 = GameObject.Find("Pos1").transform.position;
			pos2 = GameObject.Find("Pos2").transform.position;
			pos3 = GameObject.Find("Pos3").transform.position;
			pos4 = GameObject.Find("Pos4").transform.position;
			pos5 = GameObject.Find("Pos5").transform.position;
		}
	
	// Update is called once per frame
		
		void Update () {
			Transform target = GameObject.Find("Govde").transform;
			Vector3 lookPos = target.position - transform.position;
			Quaternion newRot = Quaternion.LookRotation(lookPos);
			float speed = 0.2f;
			// Lerp with 0.2*deltaTime moves a fixed share of the remaining distance. At 50 fps
			// that is 0.4% per frame, so the camera slows as it nears the target.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos1 ,speed*Time.deltaTime);
			Vector3 distDiff1 = gameObject.transform.position - pos1;
			Vector3 distDiff2 = gameObject.transform.position - pos2;
			Vector3 distDiff3 = gameObject.transform.position - pos3;
			Vector3 distDiff4 = gameObject.transform.position - pos4;
		// Alpha rises 0.04 per second while within 3 units of Pos2, so going from 0 to 1 would
		// take 25 seconds there.
		if(distDiff2.magnitude < 3f ){
			Color c1 = GameObject.Find("Desert_Hunter_GuiTexture").guiTexture.color;
			c1.a += 0.04f*Time.deltaTime;
			GameObject.Find("Desert_Hunter_GuiTexture").guiTexture.color = c1;
			Color c2 = GameObject.Find("Start_GuiTexture").guiTexture.color;
			c2.a += 0.04f*Time.deltaTime;
			GameObject.Find("Start_GuiTexture").guiTexture.color = c2;
			Color c3 = GameObject.Find("Exit_GuiTexture").guiTexture.color;
			c3.a += 0.04f*Time.deltaTime;
			GameObject.Find("Exit_GuiTexture").guiTexture.color = c3;
		}
		else{
			Color c1 = GameObject.Find("Desert_Hunter_GuiTexture").guiTexture.color;
			c1.a += 0*Time.deltaTime;
			GameObject.Find("Desert_Hunter_GuiTexture").guiTexture.color = c1;
			Color c2 = GameObject.Find("Start_GuiTexture").guiTexture.color;
			c2.a += 0*Time.deltaTime;
			GameObject.Find("Start_GuiTexture").guiTexture.color = c2;
			Color c3 = GameObject.Find("Exit_GuiTexture").guiTexture.color;
			c3.a += 0*Time.deltaTime;
			GameObject.Find("Exit_GuiTexture").guiTexture.color = c3;
		}
		if(distDiff1 .magnitude < 0.4f){ pos1 = pos2;}
		if(distDiff2 .magnitude < 0.4f){ pos1 = pos3;}
		if(distDiff3 .magnitude < 0.4f){ pos1 = pos4;}
		if(distDiff4 .magnitude < 0.4f){ pos1 = pos5;}
		transform.rotation = Quaternion.Slerp(transform.rotation, newRot, 0.5f * Time.deltaTime);
	}
}
