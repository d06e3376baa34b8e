/*
 * Handles menu input: a touch that begins on the start button loads the Terrain1 scene, and one
 * that begins on the exit button quits.
 */
using UnityEngine;
using System;

[Serializable]
public class StartButton : MonoBehaviour
{
	private int i = 0;
	
	public GUITexture startPicture;
	
	public GUITexture garagePicture;
	
	public GUITexture exitPicture;
	
	public virtual void Update()
	{
		this.i = 0;
		for ( ; this.i < Input.touches.Length; this.i++ )
		{
			// Only Began counts, so a held finger acts once.
			if ( Input.touches[i].phase == TouchPhase.Began )
			{
				if ( startPicture.HitTest(Input.touches[i].position) )
				{
					Application.LoadLevel("Terrain1");
				}
				if ( exitPicture.HitTest(Input.touches[i].position) )
				{
					Application.Quit();
				}
			}
		}
	}
}
