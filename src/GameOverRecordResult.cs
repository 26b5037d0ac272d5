/*
 * Shows the last run's kill count beside the stored high score and, when the run beats it, stores
 * and saves the new high score.
 */
using UnityEngine;

public class GameOverRecordResult : MonoBehaviour {
	public int inimigosmortos;
	public int Highinimigosmortos;
	public GUIText inimigosmortoscontador;
	public GUIText Highinimigosmortoscontador;
	
	public virtual void Start () {
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		Highinimigosmortos = PlayerPrefs.GetInt("High");
		Highinimigosmortoscontador.text = Highinimigosmortos.ToString ("0");
		inimigosmortoscontador.text = inimigosmortos.ToString ("0");
		// The labels already show the old high score, so a beaten record is saved but not shown
		// here.
		if (inimigosmortos > Highinimigosmortos)
		{
			PlayerPrefs.SetInt ("High", inimigosmortos);
			PlayerPrefs.Save ();
		}
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	}

}
