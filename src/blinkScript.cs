/*
 * Ramps this object's material alpha up from 0 and wraps it back to 0, giving a repeating fade-in
 * blink.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class blinkScript : MonoBehaviour
{
    public float blinktimer;
    public blinkScript()
    {
    }
    public virtual void Update()
    {
        blinktimer += 0.9f * Time.deltaTime;
        Color color = GetComponent<Renderer>().material.color;
        color.a = blinktimer;
        GetComponent<Renderer>().material.color = color;
        // At 0.9 per second, one ramp lasts about 1.1 seconds before the reset to 0.
        if (!(blinktimer < 1))
        {
            blinktimer = 0;
        }
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
