/*
 * When heromain collides, hero speed drops to zero and wallHitLeft is set; each frame
 * buttonRightScript.rightID equals 1, goNow restores pSpeed 20 and speedX 1.5 and clears the flag.
 */
using System;
using UnityEngine;

[Serializable]
public class collisionLeftScript : MonoBehaviour
{
	private heroScript heroScript;
	
	private buttonRightScript buttonRightScript;
	
	[NonSerialized]
	public static bool wallHitLeft;
	
	
	public virtual void Update()
	{
		if (buttonRightScript.rightID == 1)
		{
			goNow();
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "heromain")
		{
			heroScript.pSpeed = 0;
			heroScript.speedX = 0;
			wallHitLeft = true;
		}
	}
	
	public virtual void goNow()
	{
		heroScript.pSpeed = 20;
		heroScript.speedX = 1.5f;
		wallHitLeft = false;
	}
}
