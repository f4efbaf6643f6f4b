using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    //the object goes away automatically after this many seconds
    public float timeOut;

    //if you want to use it with objects that are attached to spawning particles
    public bool detachChildren;

    public TimedObjectDestructor()
    {
        //destroy the object after this many seconds automatically
        timeOut = 1.0f;
    }

    public virtual void Awake()
    {
        // Scheduled once in Awake, so timeOut must be set before the object wakes; changing it
        // later does not move the pending call.
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
    {
        //first detach any attached particles
        if (detachChildren)
        {
            // Detached children outlive the destroy below, so spawned particles can finish.
            transform.DetachChildren();
        }
        UnityEngine.Object.DestroyObject(gameObject);
    }

    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
