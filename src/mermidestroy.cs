/*
 * On its first collision the shell blasts nearby rigidbodies, spawns ates and patlamasesiobjesi
 * where it was and destroys itself; a shell that falls below y -1 is simply removed.
 */
using UnityEngine;
using System;

[Serializable]
public class mermidestroy : MonoBehaviour
{
	public GameObject ates;
	
	public GameObject patlamasesiobjesi;
	
	public virtual void OnCollisionEnter()
	{
		Collider[] colliders = Physics.OverlapSphere(transform.position,50f);
		for ( int i = 0; i < colliders.Length; i++ )
		{
			Collider hit = colliders[i];
			if ( hit && hit.rigidbody )
			{
				// Bodies are gathered within 50 units, but the blast radius is 25, so those
				// farther than 25 get no push.
				hit.rigidbody.AddExplosionForce(80000f,transform.position,25f,3f);
			}
		}
		UnityEngine.Object.Instantiate(ates,transform.position,transform.rotation);
		UnityEngine.Object.Instantiate(patlamasesiobjesi,transform.position,transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Update()
	{
		if ( !(transform.position.y >= -1) )
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
