/*
 * Each frame, casts an endless ray along the object's local left that skips the Ignore_Aim_Raycast
 * layer, and puts the crosshair on the first hit with its up along the surface normal; on a miss
 * the crosshair stays where it was.
 */
using UnityEngine;
using System;

[Serializable]
public class RayCastCrosshair : MonoBehaviour
{
	public Transform CrosshairCube;
	
	public virtual void Update()
	{
		int layerMask = 1 << LayerMask.NameToLayer("Ignore_Aim_Raycast");
		layerMask = ~layerMask;
		RaycastHit hit;
		Vector3 fwd = gameObject.transform.TransformDirection(Vector3.left);
		Ray ray = new Ray(transform.position,fwd);
		if ( Physics.Raycast(ray,out hit,float.PositiveInfinity,layerMask) )
		{
			CrosshairCube.position = hit.point;
			CrosshairCube.rotation = Quaternion.FromToRotation(Vector3.up,hit.normal);
		}
	}
}
