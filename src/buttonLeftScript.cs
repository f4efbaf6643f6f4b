using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class buttonLeftScript : MonoBehaviour
{
    /// <summary>
    /// Static and shared: 1 while the left button is held, 0 otherwise.
    /// </summary>
    [System.NonSerialized]
    public static int leftID = 0;
    // The finger that last pressed the button.
    private int leftFinger = -1;
    private int ingamescreennumber = default(int);
    public buttonLeftScript()
    {
    }
    static buttonLeftScript()
    {
        buttonLeftScript.leftID = 0;
    }
    // Update is called once per frame
    public virtual void Update()
    {
        // The s key saves numbered screenshots, ingamescreenshot_nor1.png, then 2, and so on; the
        // count restarts with each instance.
        if (Input.GetKeyDown("s"))
        {
            MonoBehaviour.print("screenshot");
            ingamescreennumber++;
            Application.CaptureScreenshot(("ingamescreenshot_nor" + ingamescreennumber)+".png");
        }
        for (int i = 0; i < Input.touches.Length; ++i)
        {
            Touch curTouch = Input.touches[i];
            // That finger lets the button go wherever it lifts, or when its touch is cancelled.
            if (curTouch.fingerId == leftFinger && (curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Canceled))
            {
                buttonLeftScript.leftID = 0;
            }
            Ray ray = Camera.main.ScreenPointToRay(curTouch.position);
            RaycastHit hit = default(RaycastHit);
            // Otherwise the ray reaches 100 units; only a touch whose nearest hit is this button
            // changes leftID.
            if (Physics.Raycast(ray, out hit, 100.0f))
            {
                if (hit.collider.gameObject == gameObject)
                {
                    // Only Began and Ended change leftID; Moved and Stationary keep the current
                    // value.
                    switch (curTouch.phase)
                    {
                    // finger pressed
                        case TouchPhase.Began:
                            buttonLeftScript.leftID = 1;
                            leftFinger = curTouch.fingerId;
                            break;
                    // finger lifted
                        case TouchPhase.Ended:
                            buttonLeftScript.leftID = 0;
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

    public virtual void OnMouseDown()
    {
        buttonLeftScript.leftID = 1;
    }

    public virtual void OnMouseUp()
    {
        buttonLeftScript.leftID = 0;
    }
    #region Converted Members
    public virtual void Main()
    {
    }
    #endregion
}
