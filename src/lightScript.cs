using System;
using UnityEngine;

/// <summary>
/// A lamp: the hero's touch turns lightswitch on, which grayScript and blackScript read. The start screen and a
/// respawn turn it off.
/// </summary>
[Serializable]
public class lightScript : MonoBehaviour
{
	[NonSerialized]
	public static bool lightswitch;
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "heromain")
		{
			lightswitch = true;
		}
	}
}
