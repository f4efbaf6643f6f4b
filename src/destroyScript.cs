/*
 * Removes the GameObject it is attached to one second after Start runs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class destroyScript : MonoBehaviour
{
	
	
	// Use this for initialization
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		Destroy(this.gameObject);
	}
}
