/*
 * Loops an idle animation and moves the object back and forth on a timed cycle. When a collision
 * comes from an object named as a clone of either shot prefab, it plays a death sound, adds 50 to
 * the score and removes itself after half a second.
 */
using UnityEngine;

[System.Serializable]
public class snakeScript : MonoBehaviour {

	public GameObject snake;
	public AudioClip snakedeath;
	public float xmove = 0;
	
	private scoreScript scoreScript;

    // Update is called once per frame
    void Update () {
		GetComponent<Animation>().Play("idle");
		GetComponent<Animation>()["idle"].speed = 0.4f;
	
		// xmove counts seconds. Below 0.4 s the object moves right at 20 units/s (about 8 units).
		// From 0.4 to 1 s it holds still. Above 1 s it moves left at 7 units/s (about 7.7 units).
		// Past 2.1 s the cycle restarts.
		xmove+=1*Time.deltaTime;
		
		if (xmove<0.4f)transform.position -= Vector3.left*20* Time.deltaTime;
		if (xmove>1)transform.position +=  Vector3.left*7* Time.deltaTime;
		if (xmove>2.1f)xmove=0;
	}
	
	void OnCollisionEnter(Collision collision)  {
	if (collision.gameObject.name=="shotTwoPrefab(Clone)"){

		GetComponent<AudioSource>().PlayOneShot(snakedeath);
		scoreScript.score = scoreScript.score+50;
		GetComponent<Collider>().enabled = false;	
			Destroy(gameObject,0.5f);
	}
		if (collision.gameObject.name=="shotPrefab(Clone)"){

		GetComponent<AudioSource>().PlayOneShot(snakedeath);
		scoreScript.score = scoreScript.score+50;
		GetComponent<Collider>().enabled = false;	
			Destroy(gameObject,0.5f);
	}
	
	}
	
}
