using System;
using UnityEngine;

/// <summary>
/// A lamp: the hero's touch turns lightswitchThree on, which grayThreeScript and blackThreeScript read. The start screen and a
/// respawn turn it off.
/// </summary>
[Serializable]
public class light_threeScript : MonoBehaviour
{
	[NonSerialized]
	public static bool lightswitchThree;
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "heromain")
		{
			lightswitchThree = true;
		}
	}
}
