/*
 * Tilts the gun about its local X axis while a stationary touch rests on the up or down button, at
 * movespeed degrees per second.
 */
using UnityEngine;
using System;

[Serializable]
public class MoveGunupdown : MonoBehaviour
{
	public GUITexture upPicture;
	
	public GUITexture downPicture;
	
	public float movespeed;
	
	private int i;
	
	public MoveGunupdown()
	{
		movespeed = 10;
	}
	
	public virtual void Update()
	{
		i = 0;
		for ( ; i < Input.touches.Length; i++ )
		{
			if ( Input.touches[i].phase == TouchPhase.Stationary )
			{
				if ( upPicture.HitTest(Input.touches[i].position) )
				{
					// Both buttons turn the gun only while the X angle is above 73; any angle
					// below 73 is snapped to 74 at the end of Update.
					if ( !(transform.localEulerAngles.x <= 73) )
					{
						transform.Rotate(Vector3.left,Time.deltaTime * movespeed);
					}
				}
				if ( downPicture.HitTest(Input.touches[i].position) )
				{
					if ( !(transform.localEulerAngles.x <= 73) )
					{
						transform.Rotate(Vector3.right,Time.deltaTime * movespeed);
					}
				}
			}
		}
		if ( !(transform.localEulerAngles.x >= 73) )
		{
			Vector3 angles = transform.localEulerAngles;
			angles.x = 74;
			transform.localEulerAngles = angles;
		}
	}
}
