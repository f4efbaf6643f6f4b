using UnityEngine;
	
[System.Serializable]
public class sparksScript : MonoBehaviour {
	
private liveScript liveScript;
private heroScript heroScript;
private alphaScript alphaScript;
private powerbarScript powerbarScript;

public GameObject Sparks;
public GameObject hero;

/// <summary>
/// Static, so every instance and other scripts share one hit flag.
/// </summary>
[System.NonSerialized]
public static bool hitHero = false;

// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {

}
}
