using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    // The target we are following
    public Transform target;
    // The distance in the x-z plane to the target
    public float distance;
    // the height we want the camera to be above the target
    public float height;
    // How much we damp the height and the rotation
    public float heightDamping;
    public float rotationDamping;

    public SmoothFollow()
    {
        distance = 10.0f;
        height = 5.0f;
        heightDamping = 2.0f;
        rotationDamping = 3.0f;
    }

    /// <summary>
    /// LateUpdate runs after the target has moved this frame, so the camera uses the target's new
    /// position.
    /// </summary>
    public virtual void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // With a heading of 0 and a distance of 10, this puts the camera 10 units along -z from
        // the target.
        transform.position = transform.position - currentRotation * Vector3.forward * distance;
        // Set the height of the camera
        // Only y is replaced with the damped height; x and z keep the offset computed above.
        Vector3 position = transform.position;
        position.y = currentHeight;
        transform.position = position;
        // Always look at the target
        transform.LookAt(target);
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
