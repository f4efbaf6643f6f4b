/*
 * Each frame, any of seven assigned walls within 15 units whose busy flag is clear starts its own
 * coroutine, which sets the flag, schedules the object with the matching tag for destruction in 3
 * seconds, then adds 25 to scoreScript.score and clears the flag. Start separately spawns
 * boomParticle here after 3 seconds. A wall's field, flag, tag and coroutine go together.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class dynamiteScript : MonoBehaviour
{
	public GameObject boomParticle;
	
	public GameObject wall;
	public GameObject walltwo;
	public GameObject wallthree;
	public GameObject wallfour;
	public GameObject wallfive;
	public GameObject wallsix;
	public GameObject wallseven;
	
	
	/// <summary>
	/// One busy flag per wall, true while its coroutine runs, so Update starts no second copy each
	/// frame the wall stays in range.
	/// </summary>
	public bool walldis;
	public bool walldistwo;
	public bool walldisthree;
	public bool walldistfour;
	public bool walldistfive;
	public bool walldistsix;
	public bool walldistseven;
	
	private scoreScript scoreScript;
	
	private liveScript liveScript;
	
	
	// Use this for initialization
	public virtual IEnumerator Start()
	{
		// Runs once, 3 seconds after creation, the same delay the wall coroutines use.
		yield return new WaitForSeconds(3f);
		Instantiate(boomParticle, this.transform.position, Quaternion.identity);
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		// A wall that is gone or not assigned counts as out of range.
		var distanceToWall = wall ? Vector3.Distance(this.transform.position, wall.transform.position) : float.PositiveInfinity;
		var distanceToWallTwo = walltwo ? Vector3.Distance(this.transform.position, walltwo.transform.position) : float.PositiveInfinity;
		var distanceToWallThree = wallthree ? Vector3.Distance(this.transform.position, wallthree.transform.position) : float.PositiveInfinity;
		var distanceToWallFour = wallfour ? Vector3.Distance(this.transform.position, wallfour.transform.position) : float.PositiveInfinity;
		var distanceToWallFive = wallfive ? Vector3.Distance(this.transform.position, wallfive.transform.position) : float.PositiveInfinity;
		var distanceToWallSix = wallsix ? Vector3.Distance(this.transform.position, wallsix.transform.position) : float.PositiveInfinity;
		var distanceToWallSeven = wallseven ? Vector3.Distance(this.transform.position, wallseven.transform.position) : float.PositiveInfinity;
		// !(d > 15) lets exactly 15 count; a missing wall's infinity never does. Example: a wall
		// 12 units away with walldis false starts peng, and walldis then blocks repeats until peng
		// ends.
		if (!walldis && !(distanceToWall > 15))
		{
			StartCoroutine_Auto(peng());
		}
		if (!walldistwo && !(distanceToWallTwo > 15))
		{
			StartCoroutine_Auto(pengtwo());
		}
		if (!walldisthree && !(distanceToWallThree > 15))
		{
			StartCoroutine_Auto(pengthree());
		}
		if (!walldistfour && !(distanceToWallFour > 15))
		{
			StartCoroutine_Auto(pengfour());
		}
		if (!walldistfive && !(distanceToWallFive > 15))
		{
			StartCoroutine_Auto(pengfive());
		}
		if (!walldistsix && !(distanceToWallSix > 15))
		{
			StartCoroutine_Auto(pengsix());
		}
		if (!walldistseven && !(distanceToWallSeven > 15))
		{
			StartCoroutine_Auto(pengseven());
		}
	}
	
	public virtual IEnumerator peng()
	{
		walldis = true;
		// The first object found with tag wall is destroyed, which need not be the wall field's
		// object; the 3-second delay matches the wait, so score rises as it disappears.
		Destroy(GameObject.FindGameObjectWithTag("wall"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		// Clearing the flag lets peng start again if a wall is still within 15 units.
		walldis = false;
	}
	
	public virtual IEnumerator pengtwo()
	{
		walldistwo = true;
		Destroy(GameObject.FindGameObjectWithTag("walltwo"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldistwo = false;
	}
	
	public virtual IEnumerator pengthree()
	{
		walldisthree = true;
		Destroy(GameObject.FindGameObjectWithTag("wallthree"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldisthree = false;
	}
	public virtual IEnumerator pengfour()
	{
		walldistfour = true;
		Destroy(GameObject.FindGameObjectWithTag("wallfour"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldistfour = false;
	}
	public virtual IEnumerator pengfive()
	{
		walldistfive = true;
		Destroy(GameObject.FindGameObjectWithTag("wallfive"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldistfive = false;
	}
	public virtual IEnumerator pengsix()
	{
		walldistsix = true;
		Destroy(GameObject.FindGameObjectWithTag("wallsix"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldistsix = false;
	}
	public virtual IEnumerator pengseven()
	{
		walldistseven = true;
		Destroy(GameObject.FindGameObjectWithTag("wallseven"), 3f);
		yield return new WaitForSeconds(3f);
		scoreScript.score += 25;
		walldistseven = false;
	}
}
