/*
 * Returns to the Menu scene or starts the dragon scene when the back or play button is tapped.
 */
using UnityEngine;

public class MenuSelectCharacter : MonoBehaviour {
	public GUITexture back;
	public GUITexture play;
	
	public virtual void Start () {
	}

	public virtual void Update () {
		if (Input.GetMouseButtonDown(0) && back.HitTest(Input.mousePosition))
			Application.LoadLevel("Menu");
		if (Input.GetMouseButtonDown(0) && play.HitTest(Input.mousePosition))
			Application.LoadLevel("dragon");
	}

	public virtual void Main () {
	}

}
