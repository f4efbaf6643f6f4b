using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class buttonRightScript : MonoBehaviour
{
    /// <summary>
    /// Static and shared: 1 while the right button is held, 0 otherwise.
    /// </summary>
    [System.NonSerialized]
    public static int rightID = 0;
    // The finger that last pressed the button.
    private int rightFinger = -1;
    private heroScript heroScript;
    public buttonRightScript()
    {
    }
    static buttonRightScript()
    {
        buttonRightScript.rightID = 0;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        for (int i = 0; i < Input.touches.Length; ++i)
        {
            Touch curTouch = Input.touches[i];
            // That finger lets the button go wherever it lifts, or when its touch is cancelled.
            if (curTouch.fingerId == rightFinger && (curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Canceled))
            {
                buttonRightScript.rightID = 0;
            }
            Ray ray = Camera.main.ScreenPointToRay(curTouch.position);
            RaycastHit hit = default(RaycastHit);
            // Otherwise the ray reaches 100 units; only a touch whose nearest hit is this button
            // changes rightID.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                if (hit.collider.gameObject == gameObject)
                {
                    // Only Began and Ended change rightID; Moved and Stationary keep the current
                    // value.
                    switch (curTouch.phase)
                    {
                    // finger pressed
                        case TouchPhase.Began:
                            buttonRightScript.rightID = 1;
                            rightFinger = curTouch.fingerId;
                            break;
                    // finger lifted
                        case TouchPhase.Ended:
                            buttonRightScript.rightID = 0;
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
    /// A mouse press and release set the same flag as a touch.
    /// </summary>
    public virtual void OnMouseDown()
    {
        buttonRightScript.rightID = 1;
    }

    public virtual void OnMouseUp()
    {
        buttonRightScript.rightID = 0;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
