/*
 * Places this object's GUITexture every frame: x and y are scaled by a width factor, while w and h
 * are fractions of the screen size.
 */
using UnityEngine;

[ ExecuteInEditMode()]


public class cora : MonoBehaviour {
	
	
	public int guiDepth ;
	public float energia ;
	public Texture2D texture ;
	public Material mat ;
	public float x ;
	public float y ;
	public float w ;
	public float h ;
	public float dif ;
	public GameObject p1 ;
	public int ps ;
	void Start(){
	
		energia=0;
	
	}

	void FixedUpdate(){
	
	
	// This is the screen width over 1280, so a 1280-pixel-wide screen gives 1 and a 640-pixel-wide
	// one gives 0.5.
	dif=Screen.width/12.8F/100;
	
	}
	void Update () {
	
	if(p1==null) p1=GameObject.FindGameObjectWithTag("Player");
	Rect position = new Rect (x*dif, y*dif, Screen.width*w,  Screen.height*h);

	guiTexture.pixelInset = position;
	}
	
	void OnGUI () {
	
	}

}
