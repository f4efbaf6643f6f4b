/*
 * Static tntID is 1 from a mouse press on this collider until the pointer exits.
 */
using System;
using UnityEngine;

[Serializable]
public class buttonTntScript : MonoBehaviour
{
	[NonSerialized]
	public static int tntID;
	
	
	public virtual void OnMouseDown()
	{
		tntID = 1;
	}
	
	public virtual void OnMouseExit()
	{
		tntID = 0;
	}
}
