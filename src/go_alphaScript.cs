/*
 * Fades this material in and plays goMusic once, then loads mainmenu, whenever static goonoff is
 * true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class go_alphaScript : MonoBehaviour
{
	[NonSerialized]
	public static float goalphachange;
	
	[NonSerialized]
	public static bool goonoff;
	
	public AudioClip goMusic;
	
	public bool goPlay;
	
	// Update is called once per frame
	public virtual void Update()
	{
		if (goonoff == true)
		{
			StartCoroutine_Auto(gotoSound());
			// Alpha climbs 0.9 per second: from 0 it reaches the clamp of 1 after about 1.1 s.
			goalphachange += 0.9f * Time.deltaTime;
			GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, goalphachange);
		}
		if (goalphachange < 1)
		{
			
		}
		else
		{
			goalphachange = 1;
		}
	}
	
	public virtual IEnumerator gotoSound()
	{
		// Started every frame; goPlay lets only the first run play and load.
		if (!goPlay)
		{
			GetComponent<AudioSource>().PlayOneShot(goMusic);
			goPlay = true;
			yield return new WaitForSeconds(3f);
			Application.LoadLevel("mainmenu");
		}
	}
}
