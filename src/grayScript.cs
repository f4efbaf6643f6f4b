/*
 * While lightScript.lightswitch is true, this renderer's material is set to gray every frame;
 * Lerping gray to gray returns gray at any t.
 */
using System;
using UnityEngine;

[Serializable]
public class grayScript : MonoBehaviour
{
	private lightScript lightScript;
	
	public Color colorgray;
	
	public grayScript()
	{
		colorgray = Color.gray;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		if (lightScript.lightswitch == true)
		{
			graynow();
		}
	}
	
	public virtual void graynow()
	{
		GetComponent<Renderer>().material.color = Color.Lerp(colorgray, colorgray, 0f);
	}
}
