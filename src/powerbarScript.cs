using System;
using UnityEngine;

/// <summary>
/// The shared energy bar state, cleared by the start screen, a rescue and a respawn.
/// </summary>
[Serializable]
public class powerbarScript : MonoBehaviour
{
	[NonSerialized]
	public static bool energy_bar_loading;
	
	[NonSerialized]
	public static float myScale;
}
