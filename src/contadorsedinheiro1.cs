/*
 * Shows the saved "Dinheiro" and "DinheiroCube" totals, rereading both from PlayerPrefs each
 * physics step and writing them to their labels every frame.
 */
using UnityEngine;

public class contadorsedinheiro1 : MonoBehaviour
{
	
	
	public int Coin ;
	public int Cube ;
	public GUIText CoinText ;
	public GUIText CubeText ;
	
	void Start (){
	}
	
	void FixedUpdate(){
		Coin = PlayerPrefs.GetInt("Dinheiro");
		Cube = PlayerPrefs.GetInt("DinheiroCube");


	}
	void Update () {
	
		CoinText.text = Coin.ToString("0");
		CubeText.text = Cube.ToString("0");
	
	}
	
	
}
