using System;
using UnityEngine;

/// <summary>
/// Static shot flag set by touch or mouse; other scripts read shotID, 1 while held and 0 once
/// released.
/// </summary>
[Serializable]
public class buttonShotScript : MonoBehaviour
{
	[NonSerialized]
	public static int shotID;
	
	// The finger that last pressed the button.
	private int shotFinger = -1;
	
	
	// Update is called once per frame
	public virtual void Update()
	{
		for (int i = 0; i < Input.touches.Length; i++)
		{
			var touch = Input.touches[i];
			
			// That finger lets the button go wherever it lifts, or when its touch is cancelled.
			if (touch.fingerId == shotFinger && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
				shotID = 0;
			
			var ray = Camera.main.ScreenPointToRay(touch.position);
			
			RaycastHit hit = default;
			
			// Otherwise only touches whose ray hits this button within 100 units count; touches
			// elsewhere leave shotID unchanged.
			if (Physics.Raycast(ray, out hit, 100f) && hit.collider.gameObject == this.gameObject)
			{
				switch (touch.phase)
				{
					case TouchPhase.Began:
						shotID = 1;
						shotFinger = touch.fingerId;
						break;
					case TouchPhase.Ended:
						shotID = 0;
						break;
					case TouchPhase.Stationary:
						break;
					case TouchPhase.Moved:
						break;
				}
			}
		}
	}
	
	public virtual void OnMouseDown()
	{
		shotID = 1;
	}
	
	public virtual void OnMouseUp()
	{
		shotID = 0;
	}
}
