/*
 * On a touch that begins on this object's GUITexture, tells Score to run SaveScore, loads
 * Garage_Begin, then destroys this object.
 */
using UnityEngine;

public class Endgame : MonoBehaviour {
	int i;

	void Update () {
		for (i = 0; i < Input.touches.Length; i++) 
		{
			if(this.gameObject.GetComponentInChildren<GUITexture>().guiTexture.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Began) 
			{
				GameObject.Find("Score").SendMessage("SaveScore");
				Application.LoadLevel("Garage_Begin");
				Destroy(this.gameObject);	
			}		
		}
	}
}
