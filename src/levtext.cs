/*
 * Draws labelText with myStyle on every GUI pass, also in edit mode. x and y are scaled by dif,
 * and w and h are fractions of the screen.
 */
using System;
using UnityEngine;

[Serializable][ExecuteInEditMode]
public class levtext : MonoBehaviour
{
	public string labelText;
	public GUIStyle myStyle;
	public Texture texture;
	public float x;
	public float y;
	public float w;
	public float h;
	public float dif;

	public levtext()
	{
		labelText = string.Empty;
		myStyle = new GUIStyle();
	}

	public virtual void FixedUpdate()
	{
		// Equals width/1280, so a 1920-wide screen gives 1.5.
		dif = Screen.width / 12.8f / 100;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Label(new Rect(x * dif, y * dif, Screen.width * w, Screen.height * h), labelText, myStyle);
	}

	public virtual void Main()
	{
	}
}
