/*
 * Resets the ContGameOver counter, keeps the screen awake, and loads the Menu scene after time
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	public float time;
	
	public virtual void Awake () {
		PlayerPrefs.SetInt("ContGameOver", 0);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Start () {
		StartCoroutine(Load());
	}

	public virtual void Update () {
	}

	public virtual IEnumerator Load () {
		// WaitForSeconds uses scaled time, so a timeScale of 0 would stall this load.
		yield return new WaitForSeconds(time);
		Application.LoadLevel("Menu");
	}

	public virtual void Main () {
	}

}
