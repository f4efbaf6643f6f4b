/*
 * Gives the attached TextMesh a bigger font when it wakes, then each frame sets that font's
 * material colour to black.
 */
using System;
using UnityEngine;

[Serializable]
public class biggerfont : MonoBehaviour {

	private TextMesh t;
	public Font newFont;
	
	public virtual void Awake() {
		( (TextMesh)GetComponent(typeof(TextMesh))).characterSize = 1;
		( (TextMesh)GetComponent(typeof(TextMesh))).fontSize = 40;
		( (TextMesh)GetComponent(typeof(TextMesh))).font = newFont;
		
	}
	
	/// <summary>
	/// Looks up the TextMesh again every frame before changing the colour.
	/// </summary>
	public virtual void Update() {
		t = (TextMesh)this.transform.GetComponent(typeof(TextMesh));
		t.font.material.color = Color.black;
		
	}
	
	public virtual void Main() {
	}
	
	public biggerfont() {
	}
	
}
