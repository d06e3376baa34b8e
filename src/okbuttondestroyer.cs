/*
 * When the first touch, in any phase, lands on this object's GUI texture, destroys the objects
 * named Gui and Gui1(Clone).
 */
using UnityEngine;
using System;

[Serializable]
public class okbuttondestroyer : MonoBehaviour
{
	public virtual void Update()
	{
		if ( Input.touchCount > 0 )
		{
			if ( guiTexture.HitTest(Input.GetTouch(0).position) )
			{
				UnityEngine.Object.Destroy(GameObject.Find("Gui"));
				UnityEngine.Object.Destroy(GameObject.Find("Gui1(Clone)"));
			}
		}
	}
}
