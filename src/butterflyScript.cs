/*
 * Swings this object sideways in a repeating cycle while its idle animation plays at double speed,
 * and when hit by either named shot clone plays a death sound, adds 50 to score, disables its
 * collider and removes itself half a second later.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class butterflyScript : MonoBehaviour
{
    public GameObject butterfly;
    public AudioClip butterflydeath;
    public float ymove;
    public float goal_y_one;
    public float goal_y_two;
    public float butter_speed;
    public float wayspeed;
    private scoreScript scoreScript;
    public butterflyScript()
    {
        goal_y_one = 2.2f;
        goal_y_two = 4.4f;
        butter_speed = 30;
        wayspeed = 1;
    }
    public virtual void Update()
    {
        GetComponent<Animation>().Play("idle");
        GetComponent<Animation>()["idle"].speed = 2;
        // ymove advances by wayspeed per second; with wayspeed 1 the object moves right at 30
        // units per second (subtracting Vector3.left) until 2.2, then left until ymove passes 4.4
        // and resets, and at exactly 2.2 it does not move.
        ymove += wayspeed * Time.deltaTime;
        if (!(ymove >= 2.2f))
        {
            transform.position = transform.position - Vector3.left * 30 * Time.deltaTime;
        }
        if (!(ymove <= 2.2f))
        {
            transform.position = transform.position + Vector3.left * 30 * Time.deltaTime;
        }
        if (!(ymove <= 4.4f))
        {
            ymove = 0;
        }
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "shotTwoPrefab(Clone)")
        {
            GetComponent<AudioSource>().PlayOneShot(butterflydeath);
            scoreScript.score += 50;
            GetComponent<Collider>().enabled = false;
            UnityEngine.Object.Destroy(gameObject, 0.5f);
        }
        if (collision.gameObject.name == "shotPrefab(Clone)")
        {
            GetComponent<AudioSource>().PlayOneShot(butterflydeath);
            scoreScript.score += 50;
            GetComponent<Collider>().enabled = false;
            UnityEngine.Object.Destroy(gameObject, 0.5f);
        }
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
