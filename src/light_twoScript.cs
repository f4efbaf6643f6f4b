using System;
using UnityEngine;

/// <summary>
/// A lamp: the hero's touch turns lightswitchTwo on, which grayTwoScript and blackTwoScript read. The start screen and a
/// respawn turn it off.
/// </summary>
[Serializable]
public class light_twoScript : MonoBehaviour
{
	[NonSerialized]
	public static bool lightswitchTwo;
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "heromain")
		{
			lightswitchTwo = true;
		}
	}
}
