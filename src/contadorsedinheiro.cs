/*
 * Shows the coin total saved in PlayerPrefs under "Dinheiro", rereading it each physics step.
 */
using UnityEngine;

public class contadorsedinheiro : MonoBehaviour
{
	
	
	public int Coin ;
	public GUIText CoinText ;
	
	
	void Start (){
	}
	
	void FixedUpdate(){
		Coin = PlayerPrefs.GetInt("Dinheiro");


	}
	void Update () {
	
		CoinText.text = Coin.ToString("0");
	
	}
	
	
}
