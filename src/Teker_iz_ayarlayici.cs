/*
 * Turns on track-mark particles while this trigger touches the object named Zemin, and turns them
 * off when any collider leaves it.
 */
using UnityEngine;
using System;

[Serializable]
public class Teker_iz_ayarlayici : MonoBehaviour
{
	public virtual void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.name == "Zemin" )
		{
			this.gameObject.particleSystem.enableEmission = true;
		}
	}
	
	public virtual void OnTriggerExit()
	{
		this.gameObject.particleSystem.enableEmission = false;
	}
}
