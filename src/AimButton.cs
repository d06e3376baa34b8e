/*
 * Each touch that begins on this object's GUITexture switches camera1 and crosshair on or off
 * together.
 */
using UnityEngine;

public class AimButton : MonoBehaviour {

	public Camera camera1;
	public GUITexture crosshair;
	int i;
	
	void Update ()
	{
		for (i = 0; i < Input.touches.Length; i++) 
		{
			if(guiTexture.HitTest(Input.touches[i].position))
			{
				if(Input.touches[i].phase == TouchPhase.Began && !camera1.enabled)
				{
					camera1.enabled = true;
					crosshair.enabled = true;
				}
				else if(Input.touches[i].phase == TouchPhase.Began && camera1.enabled)
				{
					camera1.enabled = false;
					crosshair.enabled = false;
				}
			}
		}
	}
}
