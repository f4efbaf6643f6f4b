/*
 * Sets up the title screen. Awake resets the shared game state to new-game values and spawns the
 * press prompt. Each frame fades this object's material in on a repeating cycle, saves a numbered
 * screenshot when S is pressed, and loads the current level on Fire1.
 */
using UnityEngine;

[System.Serializable]
public class startScript : MonoBehaviour {
	public GameObject press;	
	
	public float blinktimer=0.0f;

	private heroScript heroScript;
	private powerbarScript powerbarScript;
	private liveScript liveScript;
	private scoreScript scoreScript;
	private spiderScript spiderScript;
	private go_alphaScript go_alphaScript;
	private alphaScript alphaScript;	
	private lightScript lightScript;		
	private light_twoScript light_twoScript;	
	private light_threeScript light_threeScript;
	
	  private int mainscreennumber = 0;
	
void Awake(){

	// Setting these defaults here makes every visit to this screen start a fresh run: 3 lives, 5
	// TNT, level 1, no energy charge and the hero not flying.
	alphaScript.onoff = true;
	go_alphaScript.goonoff = false;
	lightScript.lightswitch = false;	
	light_twoScript.lightswitchTwo = false;
	light_threeScript.lightswitchThree = false;	
	scoreScript.score = 0;
	liveScript.live = 3;
	liveScript.tnt = 5;
	heroScript.hero_move_direction = true;
	powerbarScript.energy_bar_loading = false;
	powerbarScript.myScale = 0;
	heroScript.level = 1;	
	heroScript.keyboard_ready =  1;
	heroScript.isflying = false;	
	heroScript.movedown = false;
		
	Instantiate(press);
	}	
	
	
	// Update is called once per frame
	void Update () {

	if (Input.GetKeyDown("s") )
		{
	     		    print ("screenshot");

            // The counter goes up before the capture, so the first file is
            // mainscreenshot_nor1.png. The count starts again at zero each time this object loads.
            mainscreennumber +=1;
                Application.CaptureScreenshot("mainscreenshot_nor" + mainscreennumber + ".png");
        }
	

	alphaScript.alphachange = 1;	
	// Alpha rises 0.9 per second, so it reaches 1 after about 1.11 s. The check below then resets
	// it to 0, giving a fade-in blink.
	blinktimer+= .9f*Time.deltaTime;

	var color = GetComponent<Renderer>().material.color;
	color.a = blinktimer;	
	GetComponent<Renderer>().material.color = color;

		if (Input.GetButtonDown("Fire1")) 
			Application.LoadLevel("level"+heroScript.level);	
		if (blinktimer>=1) 
			blinktimer = 0;	
	}	
}
