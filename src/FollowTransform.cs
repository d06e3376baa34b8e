/*
 * Pins this object to targetTransform each frame, copying its position and, when faceForward is
 * set, its facing; the object's own transform is cached in Start.
 */
using UnityEngine;
using System;

[Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;
	
	public bool faceForward;
	
	private Transform thisTransform;
	
	public virtual void Start()
	{
		thisTransform = transform;
	}
	
	public virtual void Update()
	{
		thisTransform.position = targetTransform.position;
		if ( faceForward )
		{
			thisTransform.forward = targetTransform.forward;
		}
	}
}
