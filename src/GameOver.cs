/*
 * Resets the kill counter and the game-over flag, then polls for the tagged player; once the tim
 * countdown has run out and no player exists, it shows the game-over object and sets the flag.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public GameObject Player;
	public GameObject gameoverObj;
	public float tim;
	
	public virtual void Start () {
		PlayerPrefs.SetInt("inimigosmortos", 0);
		PlayerPrefs.SetInt("GameOver", 0);
		gameoverObj.active = false;
		Player = GameObject.FindGameObjectWithTag("Player");
	}

	public virtual void Update () {
		// Destroyed objects compare equal to null in Unity, so a dead player also restarts the
		// search.
		if (Player == null)
			Player = GameObject.FindGameObjectWithTag("Player");
		
		tim = (tim - Time.deltaTime);
		if (tim < 0)
			tim = 0;
		if (tim == 0 && Player == null)
			GameoverObj();
	}

	public virtual void GameoverObj () {
		PlayerPrefs.SetInt("GameOver", 1);
		gameoverObj.active = true;
	}

	public virtual void Main () {
	}

}
