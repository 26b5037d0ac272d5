/*
 * Quits the application or opens the character select scene when the matching button is tapped.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	public GUITexture close;
	public GUITexture play;
	
	public virtual void Start () {
	}

	public virtual void Update () {
		// Application.Quit is ignored when running inside the editor.
		if (Input.GetMouseButtonDown(0) && close.HitTest(Input.mousePosition))
			Application.Quit();
		if (Input.GetMouseButtonDown(0) && play.HitTest(Input.mousePosition))
			Application.LoadLevel("SelectCharacter");
	}

	public virtual void Main () {
	}

}
