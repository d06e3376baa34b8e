/*
 * Fires a shell when a touch begins on the fire button and no reload is running. The shell spawns
 * 10 units ahead and is pushed forward with mermihizi, while the hull Govde gets 25 times that
 * force backwards.
 */
using UnityEngine;
using System;

[Serializable]
public class TankFire : MonoBehaviour
{
	public GameObject mermi;
	
	public float mermihizi;
	
	public AudioClip sound;
	
	public GUITexture fireButtonPic;
	
	private int i;
	
	private bool isReloading;
	
	public float timer;
	
	public TankFire()
	{
		mermihizi = 10000;
		timer = 2;
	}
	
	public virtual void Update()
	{
		if ( isReloading == true )
		{
			timer -= Time.deltaTime;
		}
		// While idle the timer stays at 2; after a shot it counts down and resets here, which lets
		// the next touch fire.
		if ( !(timer > 0) )
		{
			isReloading = false;
			timer = 2;
		}
		i = 0;
		for ( ; i < Input.touches.Length; i++ )
		{
			if ( ( Input.touches[i].phase == TouchPhase.Began && fireButtonPic.HitTest(Input.touches[i].position) && !isReloading ) )
			{
				audio.PlayOneShot(sound);
				audio.Play();
				var mermiclone = UnityEngine.Object.Instantiate(mermi,transform.position + transform.forward * 10,transform.rotation) as GameObject;
				mermiclone.rigidbody.AddForce(this.transform.forward * mermihizi);
				GameObject.Find("Govde").rigidbody.AddForce(this.transform.forward * -mermihizi * 25);
				isReloading = true;
			}
		}
	}
}
