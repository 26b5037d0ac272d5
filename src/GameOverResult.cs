/*
 * Each frame shows the stored kill count and, while it exceeds the high score read at Start, shows
 * the new-record badge and writes the count as the new high.
 */
using UnityEngine;

public class GameOverResult : MonoBehaviour {
	public int result;
	public int MaxResult;
	public GUITexture NewRecord;
	public GUIText resulttext;
	
	public virtual void Start () {
		MaxResult = PlayerPrefs.GetInt("High");
	}

	public virtual void Update () {
		result = PlayerPrefs.GetInt("inimigosmortos");
		resulttext.text = result.ToString ("0");
		if (result > MaxResult)
		{
			NewRecord.active = true;
			// MaxResult is not refreshed, so once the record is beaten this write repeats every
			// frame.
			SaveHigh();
		}
		else
			NewRecord.active = false;
	}

	public virtual void SaveHigh () {
		PlayerPrefs.SetInt("High", result);
	}

	public virtual void Main () {
	}

}
