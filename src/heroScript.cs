  /*
   * Drives the player hero in a Unity scene: each frame Update reads on-screen button states from
   * the button scripts plus the keyboard axes, and moves the hero sideways, lifts or sinks it,
   * fires shots and drops dynamite. Flight is a small state machine spread over isflying,
   * isflyingtimer, movedown and uphit. Update sets that state, and OnCollisionEnter clears it on
   * landing platforms or forces it on drop plates. OnCollisionEnter also runs as a coroutine that
   * snaps the camera between fixed heights on paired triggers, advances the static level on
   * rescue, and handles death and respawn on enemy contact. Static fields carry speed, input
   * readiness, facing and level across instances and scene loads, and input is ignored until Start
   * raises keyboard_ready to 2.
   */
  using System;
  using System.Collections;
  using UnityEngine;
  
  [Serializable]
  public class heroScript : MonoBehaviour
  {
    /// <summary>
    /// Base horizontal speed in units per second; the automatic walk adds 1.2 times this, which is
    /// 24 units/s at the default of 20, on top of axis steering.
    /// </summary>
    [NonSerialized]
    public static float pSpeed = 20;
    
    /// <summary>
    /// Base vertical speed: flight sinks by this per second and the fly button lifts by 1.6 times
    /// it, so holding fly while flying nets 32 − 20 = 12 units/s upward at the defaults.
    /// </summary>
    [NonSerialized]
    public static float vSpeed = 20;
    
    /// <summary>
    /// Multipliers on the keyboard axes only: speedX scales Horizontal and speedY below scales
    /// Vertical; neither touches the fixed walk, lift or sink terms.
    /// </summary>
    [NonSerialized]
    public static float speedX = 1.5f;
    
    [NonSerialized]
    public static float speedY = 1.2f;
    
    /// <summary>
    /// Input gate: Update handles nothing until this is 2, which Start sets three seconds after the
    /// scene begins; the rescue path puts it back to 1 before loading the next level.
    /// </summary>
    [NonSerialized]
    public static int keyboard_ready = 1;
    
    public GameObject hero;
    
    public float startspeed = 10;
    
    /// <summary>
    /// Static, so every hero instance shares it; while true, Update applies the per-frame sink and
    /// requests the fly animation.
    /// </summary>
    [NonSerialized]
    public static bool isflying;
    
    public bool iswalking;
    
    public AudioClip toonwalk;
    
    public Transform cammove;
    
    public float timers = 2;
    
    public float walksoundtimer;
    
    public bool isdrop;
    
    public float helisoundtimer;
    
    /// <summary>
    /// Applied once when turning left and again when turning right, so two applications must add up
    /// to a full turn for the hero to face its starting direction again.
    /// </summary>
    public Vector3 rotateVector;
    
    /// <summary>
    /// True while the hero faces left; it keeps each turn from rotating more than once however long
    /// the button is held.
    /// </summary>
    public bool leftRotate;
    
    public bool rightRotate;
    
    public GameObject dynamite;
    
    public AudioClip boom;
    
    public int umove = 45;
    
    public bool char_up;
    
    /// <summary>
    /// Set by the drop plates in OnCollisionEnter; while true, Update forces isflying on at the end
    /// of each frame, so the hero starts sinking on the following frame.
    /// </summary>
    [NonSerialized]
    public static bool movedown;
    
    public Transform dyntrans;
    
    public Transform shottrans;
    
    public GameObject shot;
    
    public GameObject shotTwo;
    
    /// <summary>
    /// 1 fires the shot prefab and 2 fires shotTwo; the right and left buttons set it, so it
    /// follows the last pressed direction.
    /// </summary>
    [NonSerialized]
    public static int shotDir = 1;
    
    /// <summary>
    /// Static, so it survives scene loads and picks which scene named "level" plus this number gets
    /// loaded on rescue or respawn.
    /// </summary>
    [NonSerialized]
    public static int level = 1;
    
    public Collider colliderbox;
    
    public Collider collider_col_cam_up;
    
    public Collider collider_col_cam_down;
    
    public Collider collider_col_cam_up_two;
    
    public Collider collider_col_cam_down_two;
    
    public Collider collider_col_cam_up_three;
    
    public Collider collider_col_cam_down_three;
    
    public Collider collider_col_cam_up_four;
    
    public Collider collider_col_cam_down_four;
    
    public Collider col_cam_up_five;
    
    public Collider col_cam_down_five;
    
    public Collider col_cam_up_six;
    
    public Collider col_cam_down_six;
    
    public Collider col_cam_up_seven;
    
    public Collider col_cam_down_seven;
    
    public Collider col_cam_up_eight;
    
    public Collider col_cam_down_eight;
    
    public Collider col_cam_up_nine;
    
    public Collider col_cam_down_nine;
    
    public Collider col_cam_left_one;
    
    public Collider cptwo;
    
    public Collider cpthree;
    
    public Collider cpfour;
    
    public Collider cpfive;
    
    public Collider cpsix;
    
    public Collider cpseven;
    
    public Collider cpeight;
    
    public Collider cpnine;
    
    public Collider cpten;
    
    public Collider cpeleven;
    
    public Collider cptwelve;
    
    public Collider cpthirteen;
    
    public Collider colliderboxcammovedown;
    
    public Collider colliderboxcammoveup;
    
    /// <summary>
    /// False during the rescue wait, which freezes all of Update's movement and input handling.
    /// </summary>
    [NonSerialized]
    public static bool hero_move_direction = true;
    
    public bool uphit;
    
    /// <summary>
    /// Grows by 0.1 × 60 = 6 per second while the fly button is held; landings and the down key
    /// reset it to 0.
    /// </summary>
    public float isflyingtimer;
    
    public bool helisfx_isplaying;
    
    public bool is_hit;
    
    public AudioClip herodeath;
    
    /// <summary>
    /// Builds by 5 per second while shooting; a shot fires and the counter resets once it exceeds
    /// laserinterval, so the default of 1 gives a shot about every 0.2 s.
    /// </summary>
    public float lasercounter;
    
    public float laserinterval = 1;
    
    /// <summary>
    /// Holds the tnt and live counts that the dynamite and death paths read and decrement.
    /// </summary>
    private liveScript liveScript;
    
    private alphaScript alphaScript;
    
    private powerbarScript powerbarScript;
    
    private go_alphaScript go_alphaScript;
    
    private collisionLeftScript collisionLeftScript;
    
    private collisionRightScript collisionRightScript;
    
    private lightScript lightScript;
    
    private light_twoScript light_twoScript;
    
    private light_threeScript light_threeScript;
    
    private buttonLeftScript buttonLeftScript;
    
    private buttonRightScript buttonRightScript;
    
    private buttonFlyScript buttonFlyScript;
    
    private buttonTntScript buttonTntScript;
    
    private buttonShotScript buttonShotScript;
    
    /// <summary>
    /// Runs as a coroutine: it disables the collider on the up-camera trigger so only the down
    /// trigger is armed at first, then opens the input gate after three seconds.
    /// </summary>
    public virtual IEnumerator Start()
    {
      colliderboxcammoveup.GetComponent<Collider>().enabled = false;
      yield return new WaitForSeconds(3f);
      keyboard_ready = 2;
    }
    
    /// <summary>
    /// Starts the looping helicopter sound after 0.1 s on the same AudioSource that GetComponent
    /// returns for the footstep, boom and death one-shots.
    /// </summary>
    public virtual IEnumerator helisfx_come()
    {
      yield return new WaitForSeconds(0.1f);
      GetComponent<AudioSource>().Play();
      GetComponent<AudioSource>().loop = true;
    }
    
    /// <summary>
    /// Called on each platform landing and when the rescue begins.
    /// </summary>
    public virtual void helisfx_stop()
    {
      GetComponent<AudioSource>().Stop();
    }
    
    /// <summary>
    /// Waits half a second, then places one dynamite at dyntrans and takes one from the count, but
    /// only if any tnt is left; with none left it does nothing.
    /// </summary>
    public virtual IEnumerator setbomb()
    {
      yield return new WaitForSeconds(0.5f);
      if (liveScript.tnt > 0)
      {
        UnityEngine.Object.Instantiate(dynamite, dyntrans.position, Quaternion.identity);
        liveScript.tnt--;
      }
    }
    
    /// <summary>
    /// The nested guards mean nothing below runs during the rescue wait, after a hit, or before the
    /// input gate opens; only the game-over collider check at the top runs regardless.
    /// </summary>
    public virtual void Update()
    {
      // goonoff is set by the game-over branch of the death path; once it is set, this object's
      // collider is turned off every frame.
      if (go_alphaScript.goonoff == true)
        GetComponent<Collider>().enabled = false;
      if (hero_move_direction == true)
      {
        if (!is_hit)
        {
          if (keyboard_ready == 2)
          {
            // Pressing fly cancels a plate-forced descent, since movedown would otherwise set
            // isflying again at the end of the frame.
            if (buttonFlyScript.flyID == 1)
            {
              char_up = true;
              movedown = false;
            }
            // The flying timer is cleared too, as a landing clears it, or it would set isflying
            // again below.
            if (uphit == true)
              if (Input.GetKeyDown("down"))
              {
                isflying = false;
                isflyingtimer = 0;
              }
            // Example at 60 fps, deltaTime about 0.0167: the sink alone moves the hero down about
            // 0.33 units per frame, and the Vertical axis at 1 adds back about 0.4 (20 × 1.2 ×
            // 0.0167).
            if (isflying == true)
            {
              Vector3 steerPos = transform.position;
              steerPos.y += Input.GetAxis("Vertical") * Time.deltaTime * vSpeed * speedY;
              transform.position = steerPos;
              Vector3 sinkPos = transform.position;
              sinkPos.y -= 1 * Time.deltaTime * vSpeed;
              transform.position = sinkPos;
            }
            // The hero rotates only when its facing changes, as tracked by leftRotate, while
            // shotDir updates on every frame a button is held.
            if (buttonLeftScript.leftID == 1)
            {
              shotDir = 2;
              if (!leftRotate)
              {
                transform.Rotate(rotateVector);
                leftRotate = true;
              }
            }
            if (buttonRightScript.rightID == 1)
            {
              shotDir = 1;
              if (leftRotate == true)
              {
                transform.Rotate(rotateVector);
                leftRotate = false;
              }
            }
            // Each branch adds the Horizontal axis term with its own sign, then the fixed walk of
            // 1.2 × pSpeed goes right here or left below, 0.4 units per frame at 60 fps; each wall
            // flag from the collision scripts blocks only its own side.
            if (buttonRightScript.rightID == 1 && !collisionRightScript.wallHitRight)
            {
              Vector3 steerPos = transform.position;
              steerPos.x += Input.GetAxis("Horizontal") * Time.deltaTime * pSpeed * speedX;
              transform.position = steerPos;
              Vector3 walkPos = transform.position;
              walkPos.x += 1.2f * Time.deltaTime * pSpeed;
              transform.position = walkPos;
            }
            if (buttonLeftScript.leftID == 1 && !collisionLeftScript.wallHitLeft)
            {
              Vector3 steerPos = transform.position;
              steerPos.x += Input.GetAxis("Horizontal") * Time.deltaTime * pSpeed * speedX;
              transform.position = steerPos;
              Vector3 walkPos = transform.position;
              walkPos.x -= 1.2f * Time.deltaTime * pSpeed;
              transform.position = walkPos;
            }
            // && binds tighter than ||, so the right button alone starts the walk animation and
            // footsteps even when a wall blocks it, while the left button needs both wall flags
            // clear.
            if (buttonRightScript.rightID == 1 || buttonLeftScript.leftID == 1 && !collisionLeftScript.wallHitLeft && !collisionRightScript.wallHitRight)
            {
              if (!isflying)
              {
                GetComponent<Animation>().Play("walk");
                GetComponent<Animation>()["walk"].speed = 1.2f;
                iswalking = true;
                // A footstep plays each time more than 0.2 s of walking time has built up; the
                // timer is not cleared when walking stops, so the next step keeps the leftover
                // time.
                walksoundtimer += 1 * Time.deltaTime;
                if (!(walksoundtimer <= 0.2f))
                {
                  GetComponent<AudioSource>().PlayOneShot(toonwalk, 9f);
                  walksoundtimer = 0;
                }
              }
            }
            // Both directions share one counter, so switching sides does not restart the cooldown,
            // and releasing the button keeps the partial count.
            if (buttonShotScript.shotID == 1)
            {
              if (shotDir == 1)
              {
                lasercounter += Time.deltaTime * 5;
                if (!(lasercounter <= laserinterval))
                {
                  UnityEngine.Object.Instantiate(shot, shottrans.position, Quaternion.identity);
                  lasercounter = 0;
                }
              }
              if (shotDir == 2)
              {
                lasercounter += Time.deltaTime * 5;
                if (!(lasercounter <= laserinterval))
                {
                  UnityEngine.Object.Instantiate(shotTwo, shottrans.position, Quaternion.identity);
                  lasercounter = 0;
                }
              }
            }
            // Fly button: lifts by 1.6 × vSpeed on top of axis steering; once isflying is also
            // set, the sink above partly cancels it for a net 12 units/s at the defaults.
            if (buttonFlyScript.flyID == 1)
            {
              Vector3 steerPos = transform.position;
              steerPos.y += Input.GetAxis("Vertical") * Time.deltaTime * vSpeed * speedY;
              transform.position = steerPos;
              Vector3 liftPos = transform.position;
              liftPos.y += 1.6f * Time.deltaTime * vSpeed;
              transform.position = liftPos;
              isflyingtimer += 0.1f * Time.deltaTime * 60;
            }
            // It passes 0.33 after about 0.055 s. The sound flag is set only on the frame that
            // flight begins, whatever the frame rate. isflying then stays true until a landing, or
            // until the down key is pressed while uphit is set.
            if (!(isflyingtimer <= 0.33f))
            {
              helisfx_isplaying = !isflying;
              isflying = true;
            }
            if (helisfx_isplaying == true)
              StartCoroutine_Auto(helisfx_come());
            // tntID is cleared at once, so one press drops one bomb and isdrop is true only on
            // that frame. goboom and setbomb run side by side: with one tnt left, goboom sees it
            // at the press and schedules the blast, while setbomb places the bomb at 0.5 s and the
            // count falls to 0. No drop starts while flying.
            if (buttonTntScript.tntID == 1 && !isflying)
            {
              buttonTntScript.tntID = 0;
              isdrop = true;
              StartCoroutine_Auto(goboom());
              StartCoroutine_Auto(setbomb());
              if (liveScript.tnt > 0)
              {
                GetComponent<Animation>().Play("drop");
                GetComponent<Animation>()["drop"].speed = 0.6f;
              }
            }
            else
              isdrop = false;
            // Walk is only requested when not flying, so this is the clip shown throughout flight.
            if (isflying == true)
              GetComponent<Animation>().Play("fly");
            // Placed last, so a plate hit turns flight on only after this frame's movement, and
            // the sink starts on the next frame.
            if (movedown == true)
              isflying = true;
          }
        }
      }
    }
    
    /// <summary>
    /// Checks tnt before setbomb takes one, so the last bomb still gets its blast. The sound plays
    /// at 2.5 s and the removal follows 1.1 s later, 3.6 s after the press; the removed object is
    /// whichever one FindGameObjectWithTag returns for "dyna", not one tied to this drop.
    /// </summary>
    public virtual IEnumerator goboom()
    {
      if (liveScript.tnt > 0)
      {
        yield return new WaitForSeconds(2.5f);
        GetComponent<AudioSource>().PlayOneShot(boom, 9f);
        yield return new WaitForSeconds(1.1f);
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("dyna"));
      }
    }
    
    /// <summary>
    /// Runs as a coroutine, so a branch with a wait delays the name checks after it; the names are
    /// distinct, so at most one branch matches per contact.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
      // Main landing platform: it clears all flight state and re-enables colliderbox and every cp
      // plate, so each plate can trigger once per landing here. Playing walk for 0.01 s and then
      // stopping it leaves the hero in a walk pose instead of the fly clip.
      if (collision.gameObject.name == "moveplattform")
      {
        colliderbox.enabled = true;
        cptwo.enabled = true;
        cpthree.enabled = true;
        cpfour.enabled = true;
        cpfive.enabled = true;
        cpsix.enabled = true;
        cpseven.enabled = true;
        cpeight.enabled = true;
        cpnine.enabled = true;
        cpten.enabled = true;
        cpeleven.enabled = true;
        cptwelve.enabled = true;
        cpthirteen.enabled = true;
        isflying = false;
        movedown = false;
        helisfx_stop();
        char_up = false;
        uphit = false;
        isflyingtimer = 0;
        GetComponent<Animation>().Play("walk");
        yield return new WaitForSeconds(0.01f);
        GetComponent<Animation>().Stop("walk");
      }
      // Same landing reset as above, but only colliderbox is re-armed; the cp plates stay as they
      // were.
      if (collision.gameObject.name == "moveplattformone")
      {
        colliderbox.enabled = true;
        isflying = false;
        movedown = false;
        helisfx_stop();
        char_up = false;
        uphit = false;
        isflyingtimer = 0;
        GetComponent<Animation>().Play("walk");
        yield return new WaitForSeconds(0.01f);
        GetComponent<Animation>().Stop("walk");
      }
      // Drop plate: forces a descent through movedown and disables colliderbox, so it fires once
      // until a landing on moveplattform or moveplattformone re-enables it; the helicopter loop
      // starts 0.5 s later.
      if (collision.gameObject.name == "collisionplatte")
      {
        movedown = true;
        colliderbox.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      // Each cp plate works the same way and turns off its own field's collider until a
      // moveplattform landing re-arms it.
      if (collision.gameObject.name == "cptwo")
      {
        movedown = true;
        cptwo.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpthree")
      {
        movedown = true;
        cpthree.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpfour")
      {
        movedown = true;
        cpfour.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpfive")
      {
        movedown = true;
        cpfive.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpsix")
      {
        movedown = true;
        cpsix.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpseven")
      {
        movedown = true;
        cpseven.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpeight")
      {
        movedown = true;
        cpeight.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpnine")
      {
        movedown = true;
        cpnine.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpten")
      {
        movedown = true;
        cpten.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpeleven")
      {
        movedown = true;
        cpeleven.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cptwelve")
      {
        movedown = true;
        cptwelve.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      if (collision.gameObject.name == "cpthirteen")
      {
        movedown = true;
        cpthirteen.enabled = false;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(helisfx_come());
      }
      //camera
      if (collision.gameObject.name == "collision_for_cam_move_down")
      {
        // Each camera pair is two triggers: hitting one moves the camera to a fixed height and
        // swaps which of the two is live, so crossing back must hit the other. Heights step by 80
        // from 10 down to -470, then to -540, and only y changes.
        colliderboxcammovedown.enabled = false;
        colliderboxcammoveup.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -70;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "collision_for_cam_move_up")
      {
        colliderboxcammoveup.enabled = false;
        colliderboxcammovedown.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = 10;
        cammove.position = camPos;
      }
      // Example: col_cam_down moves the camera from -70 to -150 and arms col_cam_up, which later
      // puts it back at -70 and re-arms col_cam_down.
      if (collision.gameObject.name == "col_cam_down")
      {
        collider_col_cam_down.enabled = false;
        collider_col_cam_up.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -150;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up")
      {
        collider_col_cam_up.enabled = false;
        collider_col_cam_down.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -70;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_two")
      {
        collider_col_cam_down_two.enabled = false;
        collider_col_cam_up_two.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -150;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_two")
      {
        collider_col_cam_up_two.enabled = false;
        collider_col_cam_down_two.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -70;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_three")
      {
        collider_col_cam_down_three.enabled = false;
        collider_col_cam_up_three.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -230;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_three")
      {
        collider_col_cam_up_three.enabled = false;
        collider_col_cam_down_three.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -150;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_four")
      {
        collider_col_cam_down_four.enabled = false;
        collider_col_cam_up_four.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -230;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_four")
      {
        collider_col_cam_up_four.enabled = false;
        collider_col_cam_down_four.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -150;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_five")
      {
        col_cam_down_five.enabled = false;
        col_cam_up_five.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -310;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_five")
      {
        col_cam_up_five.enabled = false;
        col_cam_down_five.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -230;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_six")
      {
        col_cam_down_six.enabled = false;
        col_cam_up_six.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -390;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_six")
      {
        col_cam_up_six.enabled = false;
        col_cam_down_six.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -310;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_seven")
      {
        col_cam_down_seven.enabled = false;
        col_cam_up_seven.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -470;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_seven")
      {
        col_cam_up_seven.enabled = false;
        col_cam_down_seven.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -390;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_eight")
      {
        col_cam_down_eight.enabled = false;
        col_cam_up_eight.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -470;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_eight")
      {
        col_cam_up_eight.enabled = false;
        col_cam_down_eight.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -390;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_down_nine")
      {
        col_cam_down_nine.enabled = false;
        col_cam_up_nine.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -540;
        cammove.position = camPos;
      }
      if (collision.gameObject.name == "col_cam_up_nine")
      {
        col_cam_up_nine.enabled = false;
        col_cam_down_nine.enabled = true;
        Vector3 camPos = cammove.position;
        camPos.y = -470;
        cammove.position = camPos;
      }
      // One-way: it shifts the camera to x = -150 and moves the hero 23 units left, and this
      // trigger is not re-enabled anywhere in this class.
      if (collision.gameObject.name == "col_cam_left_one")
      {
        col_cam_left_one.enabled = false;
        Vector3 camPos = cammove.position;
        camPos.x = -150;
        cammove.position = camPos;
        Vector3 heroPos = transform.position;
        heroPos.x -= 23;
        transform.position = heroPos;
      }
      // Landing reset that re-arms no colliders and leaves char_up as it is.
      if (collision.gameObject.name == "moveplattformtwo")
      {
        isflying = false;
        movedown = false;
        helisfx_stop();
        uphit = false;
        isflyingtimer = 0;
        GetComponent<Animation>().Play("walk");
        yield return new WaitForSeconds(0.01f);
        GetComponent<Animation>().Stop("walk");
      }
      // Rescue: freezes input for 8 s, restores tnt to 5 and closes the input gate so the next
      // scene's Start reopens it. Levels 1 to 4 load level2 to level5; from level 5 the main menu
      // loads.
      if (collision.gameObject.name == "manrescue")
      {
        hero_move_direction = false;
        helisfx_stop();
        yield return new WaitForSeconds(8f);
        liveScript.tnt = 5;
        keyboard_ready = 1;
        hero_move_direction = true;
        powerbarScript.energy_bar_loading = false;
        if (level <= 4)
        {
          level++;
          Application.LoadLevel("level" + level);
        }
        else
          Application.LoadLevel("mainmenu");
      }
      // "spider(Clone)" matches spiders spawned with Instantiate, which adds that suffix to the
      // name. The death sound and collider disable run on every such contact, while the is_hit
      // check keeps a life from being lost twice.
      if (collision.gameObject.name == "spider" || collision.gameObject.name == "spider(Clone)" || collision.gameObject.name == "snake" || collision.gameObject.name == "bats" || collision.gameObject.name == "butterfly" || collision.gameObject.name == "glow")
      {
        GetComponent<AudioSource>().PlayOneShot(herodeath);
        GetComponent<Collider>().enabled = false;
        if (!is_hit)
        {
          alphaScript.onoff = false;
          liveScript.live--;
          is_hit = true;
          yield return new WaitForSeconds(1.5f);
          // Destroy takes effect at the end of the frame, so transform can still be read for the
          // respawn below.
          UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("Player"));
          // The respawn happens at the hero's current position, then the level reloads, level 5
          // too. With no lives left, the game-over branch runs instead.
          if (liveScript.live > 0 && level <= 5)
          {
            // Resets the energy bar flag, the tnt count and the three light switches before the
            // level reloads.
            powerbarScript.energy_bar_loading = false;
            UnityEngine.Object.Instantiate(hero, transform.position, Quaternion.identity);
            alphaScript.onoff = true;
            liveScript.tnt = 5;
            lightScript.lightswitch = false;
            light_twoScript.lightswitchTwo = false;
            light_threeScript.lightswitchThree = false;
            Application.LoadLevel("level" + level);
          }
          else
          {
            // Game over: goonoff is raised for the alpha script and this hero is destroyed instead
            // of respawned.
            go_alphaScript.goonoff = true;
            UnityEngine.Object.Destroy(gameObject);
          }
        }
      }
    }
  }
