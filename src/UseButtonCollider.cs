/*
 * Shows a use button while the object named Govde stands inside this trigger and removes it once
 * Govde leaves; isCreated keeps it to one copy.
 */
using UnityEngine;
using System;

[Serializable]
public class UseButtonCollider : MonoBehaviour
{
	private bool isColliding;
	
	private bool isCreated;
	
	public GameObject useButton;
	
	public virtual void OnTriggerStay( Collider other )
	{
		if ( other.gameObject.name == "Govde" )
		{
			isColliding = true;
		}
	}
	
	public virtual void OnTriggerExit( Collider other )
	{
		if ( other.gameObject.name == "Govde" )
		{
			isColliding = false;
			Debug.Log(isColliding);
		}
	}
	
	public virtual void Update()
	{
		if ( ( isColliding == true && !isCreated ) )
		{
			UnityEngine.Object.Instantiate(useButton,new Vector3(0.7f,0.85f,0f),gameObject.transform.rotation);
			isCreated = true;
		}
		else 
		{
			if ( ( !isColliding && isCreated == true ) )
			{
				// The button is found by the name Unity gives a copy of the Use_Button prefab, so
				// the prefab must keep that name.
				UnityEngine.Object.Destroy(GameObject.Find("Use_Button(Clone)"));
				isCreated = false;
			}
		}
	}
}
