/*
 * Shows this object's renderer while lightswitch is false and hides it while lightswitch is true,
 * reading the flag through lightScript every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class blackScript : MonoBehaviour
{
    private lightScript lightScript;
    public blackScript()
    {
    }
    public virtual void Update()
    {
        // Both checks run each frame, but only one can match because the flag is a bool.
        if (lightScript.lightswitch == true)
        {
            lightoff();
        }
        if (!lightScript.lightswitch)
        {
            lighton();
        }
    }
    public virtual void lightoff()
    {
        GetComponent<Renderer>().enabled = false;
    }
    public virtual void lighton()
    {
        GetComponent<Renderer>().enabled = true;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
