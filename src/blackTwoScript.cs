/*
 * Hides this object's renderer while lightswitchTwo is true and shows it otherwise, reading the
 * flag through light_twoScript every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class blackTwoScript : MonoBehaviour
{
    private light_twoScript light_twoScript;
    public blackTwoScript()
    {
    }
    public virtual void Update()
    {
        if (light_twoScript.lightswitchTwo == true)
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
