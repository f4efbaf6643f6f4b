/*
 * Fades this object's material alpha while the static onoff flag is false and resets it to full
 * while onoff is true, with every instance sharing one static alphachange.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class alphaScript : MonoBehaviour
{
    [System.NonSerialized]
    public static bool onoff = default(bool);
    private heroScript heroScript;
    public alphaScript()
    {
    }
    [System.NonSerialized]
    public static float alphachange = 1.0f;
    public virtual void Update()
    {
        if (!alphaScript.onoff)
        {
            // Each instance subtracts from the shared value, so with one instance alpha falls from
            // 1 to 0 in about 1.1 seconds; the value written this frame can dip below 0 before the
            // clamp below.
            alphaScript.alphachange -= 0.9f * Time.deltaTime;
            Color color = GetComponent<Renderer>().material.color;
            color.a = alphaScript.alphachange;
            GetComponent<Renderer>().material.color = color;
        }
        else
        {
            alphaScript.alphachange = 1.0f;
        }
        if (!(alphaScript.alphachange > 0))
        {
            alphaScript.alphachange = 0;
        }
        if (heroScript.keyboard_ready == 1)
        {
            alphaScript.alphachange = 0;
        }
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
