/*
 * Sizes the track dust: touching Zemin while the left wheel's motor turns sets lifetime 3 and size
 * 8, and touching anything else shrinks both.
 */
using UnityEngine;
using System;

[Serializable]
public class tank_palet_toz_ayarlayici : MonoBehaviour
{
	public virtual void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.name == "Zemin" )
		{
			if ( GameObject.Find("TekerSol1").hingeJoint.motor.targetVelocity != 0 )
			{
				this.gameObject.particleSystem.startLifetime = 3f;
				this.gameObject.particleSystem.startSize = 8f;
			}
		}
		else 
		{
			if ( !(this.gameObject.particleSystem.startLifetime <= 1) )
			{
				// At 0.5 and 2 per second, going from lifetime 3 to 1 takes 4 seconds and brings
				// size from 8 to 0.
				this.gameObject.particleSystem.startLifetime = this.gameObject.particleSystem.startLifetime - 0.5f * Time.deltaTime;
				this.gameObject.particleSystem.startSize = this.gameObject.particleSystem.startSize - 2 * Time.deltaTime;
			}
		}
	}
}
