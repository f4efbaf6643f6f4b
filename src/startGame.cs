/*
 * Makes this object a touch button that starts a new game. The first frame of a touch that lands
 * on it plays a click, zeroes the score and loads level1.
 */
using UnityEngine;

[System.Serializable]
public class startGame : MonoBehaviour {

	public AudioClip klick2sfx;
	
	private scoreScript scoreScript;
	
	// Update is called once per frame
void Update () {

	foreach (Touch touch in Input.touches) {
    Ray ray = Camera.main.ScreenPointToRay (touch.position);
    RaycastHit hit;
    // A touch counts only if its ray from the main camera hits this object's collider within 1000
    // units.
    if (Physics.Raycast (ray, out hit, 1000)) {
    if (hit.collider.gameObject==gameObject){
    switch (touch.phase) {
    case TouchPhase.Began:
    
    	GetComponent<AudioSource>().PlayOneShot(klick2sfx);   	
 		 		scoreScript.score = 0;
 		 	Application.LoadLevel("level1");
			           
			           break;
					case TouchPhase.Ended:
            break;
    	}
}
}
}
}
}
