using System;
using UnityEngine;

/// <summary>
/// The shared lives and dynamite sticks left; the start screen sets them to 3 and 5.
/// </summary>
[Serializable]
public class liveScript : MonoBehaviour
{
	[NonSerialized]
	public static int live;
	
	[NonSerialized]
	public static int tnt;
}
