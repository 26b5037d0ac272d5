/*
 * Draws a texture through a material on repaint events only, in a rectangle whose position and
 * size are the screen fractions po1 to po4.
 */
using UnityEngine;

[ ExecuteInEditMode()]


public class fbar : MonoBehaviour {
	
	
	public int guiDepth ;
	public float folego ;
	public Texture2D texture ;
	public Material mat ;
	public float x ;
	public float y ;
	public float w ;
	public float h ;
	public float dif ;
	public GameObject p1 ;
	public int ps ;

	public float po1 ;
	public float po2 ;
	public float po3 ;
	public float po4 ;
	void Start(){
	
		folego=99.9f;
	
	}


	void OnGUI () {
		GUI.depth = guiDepth;
		if ( Event.current.type.Equals (EventType.Repaint)){
			// For example, a po1 of 0.1 on a 1920-pixel-wide screen puts the left edge at 192.
			Rect position = new Rect (Screen.width *po1, Screen.height * po2, Screen.width * po3, Screen.height * po4);
			Graphics.DrawTexture (position, texture, mat);
			}
	
	
	}
	void Update () {
	
	}
}
