/*
 * Destroys its own object once its audio source has stopped playing.
 */
using UnityEngine;
using System;

[Serializable]
public class SoundKiller : MonoBehaviour
{
	public virtual void LateUpdate()
	{
		if ( !audio.isPlaying )
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
