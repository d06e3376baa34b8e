/*
 * Once the enemy wheel TekerSag1(Enemy) has no hinge joint, this stops the enemy gun's AIAtes,
 * gives this object a Rigidbody and removes the wheel guard collider. Guarded by counter, it also
 * awards 100 points a single time through the Score object's AddScore.
 */
using UnityEngine;
using System;

[Serializable]
public class TankHeadDisable : MonoBehaviour
{
	public int counter;
	
	public virtual void Update()
	{
		if ( GameObject.Find("TekerSag1(Enemy)").hingeJoint == null )
		{
			((AIAtes)GameObject.Find("Top(Enemy)").GetComponent(typeof(AIAtes))).enabled = false;
			if ( this.gameObject.rigidbody == null )
				this.gameObject.AddComponent(typeof(Rigidbody));
			UnityEngine.Object.Destroy(GameObject.Find("TekerKoruyucuCollider1(Enemy)"));
			if ( counter == 0 && this.gameObject.rigidbody != null )
			{
				GameObject.Find("Score").SendMessage("AddScore",100);
				counter++;
			}
		}
	}
}
