/*
 * Destroys its own object once the attached particle system has finished and has no live
 * particles.
 */
using UnityEngine;
using System;

[Serializable]
public class ParticleKiller : MonoBehaviour
{
	public virtual void LateUpdate()
	{
		if ( !particleSystem.IsAlive() )
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
