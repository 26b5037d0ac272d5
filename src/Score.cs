using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{	public int inimigosmortos; //Variavel que guada a informao de inimigos mortos,  o score da fase atual
	
	public  GUIText Highinimigosmortoscontador; 
	   // Este  o texto que mostra o maior score salvo
	
	public int Highinimigosmortos; 
	  // aqui est a varivel que guarda o maior score salvo
	
	public Score()
	{
	}
	
	public virtual void  Start (){
	//  Aqui est o incio da varivel de inimogos mortos dessa fase, 
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos"); 
		// isso significa (mostrar a contagem de inimigos mortos, a partir da varivel inimigosmortos)
		 Highinimigosmortos = PlayerPrefs.GetInt("High"); 
		// esta linha pega o maior score salvo
		
		 Highinimigosmortoscontador.text = Highinimigosmortos.ToString("0"); 
		 // mostra o maior score salvo
		
		if(inimigosmortos > Highinimigosmortos)
		PlayerPrefs.SetInt("High", inimigosmortos); // aqui o score atual passa a ser o maior score salvo
				
	}
	
	public virtual void  FixedUpdate (){
		
	}
}
