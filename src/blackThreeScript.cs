/*
 * Hides this object's renderer while lightswitchThree is true and shows it otherwise, reading the
 * flag through light_threeScript every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class blackThreeScript : MonoBehaviour
{
    private light_threeScript light_threeScript;
    public blackThreeScript()
    {
    }
    public virtual void Update()
    {
        if (light_threeScript.lightswitchThree == true)
        {
            lightoff();
        }
        else
        {
            // Set on every frame the flag is false, so the renderer returns as soon as the flag
            // clears.
            GetComponent<Renderer>().enabled = true;
        }
    }
    public virtual void lightoff()
    {
        GetComponent<Renderer>().enabled = false;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
