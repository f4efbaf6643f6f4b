/*
 * While light_twoScript.lightswitchTwo is true, this renderer's material is set to gray every
 * frame; Lerping gray to gray returns gray at any t.
 */
using System;
using UnityEngine;

[Serializable]
public class grayTwoScript : MonoBehaviour
{
	private light_twoScript light_twoScript;
	
	public Color colorgray;
	
	public grayTwoScript()
	{
		colorgray = Color.gray;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		if (light_twoScript.lightswitchTwo == true)
		{
			graynow();
		}
	}
	
	public virtual void graynow()
	{
		GetComponent<Renderer>().material.color = Color.Lerp(colorgray, colorgray, 0f);
	}
}
