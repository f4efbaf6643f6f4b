/*
 * Turns this object every frame to face target, either easing its rotation toward the facing
 * direction or snapping straight to it, and on Start stops any attached rigid body from rotating
 * it.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
    public Transform target;
    public float damping;
    public bool smooth;
    public SmoothLookAt()
    {
        damping = 6.0f;
        smooth = true;
    }
    public virtual void LateUpdate()
    {
        if (target)
        {
            if (smooth)
            {
                // Look at and dampen the rotation
                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
                // The Slerp factor is deltaTime times damping, so with damping 6 at 60 fps each
                // frame covers about a tenth of the remaining angle.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                // Just lookat
                transform.LookAt(target);
            }
        }
    }
    public virtual void Start()
    {
        // Make the rigid body not change rotation
        if (GetComponent<Rigidbody>())
            GetComponent<Rigidbody>().freezeRotation = true;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
