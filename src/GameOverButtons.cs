/*
 * Freezes time every frame while active and loads the character select scene or the ad scene when
 * the matching button is tapped.
 */
using UnityEngine;

public class GameOverButtons : MonoBehaviour {
	public GUITexture menu;
	public GUITexture play;
	
	public virtual void Start () {
	}

	public virtual void Update () {
		Time.timeScale = 0;
		if (Input.GetMouseButtonDown(0) && menu.HitTest(Input.mousePosition)) {
			Application.LoadLevel("SelectCharacter");
			// timeScale is global and outlives the scene, so it is set back to 1 or the loaded
			// scene would start frozen.
			Time.timeScale = 1;
		}
		if (Input.GetMouseButtonDown(0) && play.HitTest(Input.mousePosition)) {
			Application.LoadLevel("adscene");
			Time.timeScale = 1;
		}
	}

	public virtual void Main () {
	}

}
