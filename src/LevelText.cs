/*
 * Reads the chosen character index once, then loads that character's stored level on each physics
 * step and writes it to the label each frame.
 */
using UnityEngine;

public class LevelText : MonoBehaviour {
	public int PlayerSelecionado;
	public float Level;
	public GUIText lvltext;
	
	public virtual void Start () {
		PlayerSelecionado = PlayerPrefs.GetInt("PlayerSelecionado");
	}

	public virtual void FixedUpdate () {
		// Only indices 1 to 5 are handled, and any other index leaves Level at its last value; a
		// missing key reads as 0.
		if (PlayerSelecionado == 1)
			Level = PlayerPrefs.GetInt("LevelTrey");
		if (PlayerSelecionado == 2)
			Level = PlayerPrefs.GetInt("LevelFu");
		if (PlayerSelecionado == 3)
			Level = PlayerPrefs.GetInt("LevelOzin");
		if (PlayerSelecionado == 4)
			Level = PlayerPrefs.GetInt("LevelKami");
		if (PlayerSelecionado == 5)
			Level = PlayerPrefs.GetInt("LevelHan");
	}

	public virtual void Update () {
		lvltext.text = Level.ToString ("0");
	}

	public virtual void Main () {
	}

}
