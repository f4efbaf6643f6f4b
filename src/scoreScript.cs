using System;
using UnityEngine;

/// <summary>
/// The shared score: the enemies and the dynamite add to it, the start screens clear it.
/// </summary>
[Serializable]
public class scoreScript : MonoBehaviour
{
	[NonSerialized]
	public static int score;
}
