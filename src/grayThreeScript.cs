/*
 * While light_threeScript.lightswitchThree is true, this renderer's material is set to gray every
 * frame; Lerping gray to gray returns gray at any t.
 */
using System;
using UnityEngine;

[Serializable]
public class grayThreeScript : MonoBehaviour
{
	private light_threeScript light_threeScript;
	
	public Color colorgray;
	
	public grayThreeScript()
	{
		colorgray = Color.gray;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		if (light_threeScript.lightswitchThree == true)
		{
			graynow();
		}
	}
	
	public virtual void graynow()
	{
		GetComponent<Renderer>().material.color = Color.Lerp(colorgray, colorgray, 0f);
	}
}
