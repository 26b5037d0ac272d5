/*
 * Every frame, sizes this texture and the stick texture as squares whose side is Proporcao percent
 * of the screen width, then sets this texture's inset offset from the screen size and the Margem
 * percentage.
 */
using UnityEngine;
using System;

[System.Serializable]
public class funcaoAnalogico : MonoBehaviour
{
	//variaveis publicas
	public Vector2 Dimensoes;
	public Vector2 Posicoes;
	public float Proporcao;
	public float Margem;
	//referenciar objetos
	public Transform Analogico;	

	public funcaoAnalogico()
	{
	}
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		//alterar o tamanho do analogico
		Dimensoes.x = Screen.width * (Proporcao / 100);
		// Height also comes from the width, so both textures stay square whatever the aspect
		// ratio.
		Dimensoes.y = Screen.width * (Proporcao / 100);
		Rect inset = guiTexture.pixelInset;
		inset.width = Dimensoes.x;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Dimensoes.y;
		guiTexture.pixelInset = inset;
		// Only the stick's size is set here; Controles sets its x and y.
		inset = Analogico.guiTexture.pixelInset;
		inset.width = Dimensoes.x;
		Analogico.guiTexture.pixelInset = inset;
		inset = Analogico.guiTexture.pixelInset;
		inset.height = Dimensoes.y;
		Analogico.guiTexture.pixelInset = inset;
		//alterar a posicao
		Posicoes.x = - Screen.width / 2 + Screen.width * (Margem / 100) + Dimensoes.x / 4;
		Posicoes.y = - Screen.height / 2 + Screen.height * (Margem / 100) + Dimensoes.y / 4;
		inset = guiTexture.pixelInset;
		inset.x = Posicoes.x;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.y = Posicoes.y;
		guiTexture.pixelInset = inset;
	}
}
