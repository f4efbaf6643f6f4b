/*
 * When heromain collides, hero speed drops to zero and wallHitRight is set; each frame
 * buttonLeftScript.leftID equals 1, goNowRight restores pSpeed 20 and speedX 1.5 and clears the
 * flag.
 */
using System;
using UnityEngine;

[Serializable]
public class collisionRightScript : MonoBehaviour
{
	private heroScript heroScript;
	
	private buttonLeftScript buttonLeftScript;
	
	[NonSerialized]
	public static bool wallHitRight;
	
	
	public virtual void Update()
	{
		if (buttonLeftScript.leftID == 1)
		{
			goNowRight();
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "heromain")
		{
			heroScript.pSpeed = 0;
			heroScript.speedX = 0;
			wallHitRight = true;
		}
	}
	
	public virtual void goNowRight()
	{
		heroScript.pSpeed = 20;
		heroScript.speedX = 1.5f;
		wallHitRight = false;
	}
}
