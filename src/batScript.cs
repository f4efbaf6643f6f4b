/*
 * Moves this object down and up in a repeating cycle while its idle animation plays, and when hit
 * by either named shot clone plays a death sound, adds 50 to score, disables its collider and
 * removes itself half a second later.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class batScript : MonoBehaviour
{
    public GameObject bat;
    public AudioClip batdeath;
    public float xmove;
    private scoreScript scoreScript;
    public batScript()
    {
    }
    public virtual void Update()
    {
        GetComponent<Animation>().Play("idle");
        GetComponent<Animation>()["idle"].speed = 0.9f;
        // xmove counts seconds through the cycle: below 2.02 the object sinks at 7 units per
        // second, above 2 it rises, so between 2 and 2.02 both run and cancel, and past 4 the
        // cycle restarts.
        xmove += 1 * Time.deltaTime;
        if (!(xmove >= 2.02f))
        {
            transform.position = transform.position - Vector3.up * 7 * Time.deltaTime;
        }
        if (!(xmove <= 2))
        {
            transform.position = transform.position + Vector3.up * 7 * Time.deltaTime;
        }
        if (!(xmove <= 4))
        {
            xmove = 0;
        }
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "shotTwoPrefab(Clone)")
        {
            GetComponent<AudioSource>().PlayOneShot(batdeath);
            scoreScript.score += 50;
            GetComponent<Collider>().enabled = false;
            UnityEngine.Object.Destroy(gameObject, 0.5f);
        }
        if (collision.gameObject.name == "shotPrefab(Clone)")
        {
            GetComponent<AudioSource>().PlayOneShot(batdeath);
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
