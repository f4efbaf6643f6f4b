/*
 * Loops an idle animation at 0.9 speed. A collision with a clone of either shot prefab plays a
 * death sound, adds 50 points and destroys the object after 0.5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class spiderScript : MonoBehaviour {

	public GameObject spider;
	public AudioClip spiderdeath;
	
	private scoreScript scoreScript;

    // Update is called once per frame
    void Update () {
		GetComponent<Animation>().Play("idle");
		GetComponent<Animation>()["idle"].speed = 0.9f;
	}
	
	void OnCollisionEnter(Collision collision)  {
	if (collision.gameObject.name=="shotTwoPrefab(Clone)"){

		GetComponent<AudioSource>().PlayOneShot(spiderdeath);
		scoreScript.score = scoreScript.score+50;
		// With the collider disabled, no more collisions fire during the delay, so one enemy
		// scores only once.
		GetComponent<Collider>().enabled = false;	
			Destroy(gameObject,0.5f);
	}
		if (collision.gameObject.name=="shotPrefab(Clone)"){

		GetComponent<AudioSource>().PlayOneShot(spiderdeath);
		scoreScript.score = scoreScript.score+50;
		GetComponent<Collider>().enabled = false;	
			Destroy(gameObject,0.5f);
	}
	
	}
	
}
