using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class buttonFlyScript : MonoBehaviour
{
    /// <summary>
    /// Static and shared: 1 while the button is held, 0 otherwise.
    /// </summary>
    [System.NonSerialized]
    public static int flyID = default(int);
    // The finger that last pressed the button.
    private int flyFinger = -1;
    private buttonRightScript buttonRightScript;
    private buttonLeftScript buttonLeftScript;
    public buttonFlyScript()
    {
    }
    static buttonFlyScript()
    {
        buttonFlyScript.flyID = 0;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        for (int i = 0; i < Input.touches.Length; ++i)
        {
            Touch curTouch = Input.touches[i];
            // That finger lets the button go wherever it lifts, or when its touch is cancelled.
            if (curTouch.fingerId == flyFinger && (curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Canceled))
            {
                buttonFlyScript.flyID = 0;
            }
            Ray ray = Camera.main.ScreenPointToRay(curTouch.position);
            RaycastHit hit = default(RaycastHit);
            // Otherwise the ray reaches 100 units; a touch counts only when the nearest collider hit
            // is this button, so anything in front of it blocks the touch.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                if (hit.collider.gameObject == gameObject)
                {
                    // Only Began and Ended change flyID; Moved and Stationary leave it as it was.
                    switch (curTouch.phase)
                    {
                    // finger pressed
                        case TouchPhase.Began:
                            buttonFlyScript.flyID = 1;
                            flyFinger = curTouch.fingerId;
                            break;
                    // finger lifted
                        case TouchPhase.Ended:
                            buttonFlyScript.flyID = 0;
                            break;
                    // finger moved
                        case TouchPhase.Moved:
                            break;
                    // finger still down
                        case TouchPhase.Stationary:
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Mouse press and release set the same flag, so a click works like a touch.
    /// </summary>
    public virtual void OnMouseDown()
    {
        buttonFlyScript.flyID = 1;
    }

    public virtual void OnMouseUp()
    {
        buttonFlyScript.flyID = 0;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
