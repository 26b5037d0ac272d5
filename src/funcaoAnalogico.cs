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
		Dimensoes.y = Screen.width * (Proporcao / 100);
		Rect InlineRect0 = guiTexture.pixelInset;
		InlineRect0.width = Dimensoes.x;
		guiTexture.pixelInset = InlineRect0;
		Rect InlineRect1 = guiTexture.pixelInset;
		InlineRect1.height = Dimensoes.y;
		guiTexture.pixelInset = InlineRect1;
		Rect InlineRect2 = Analogico.guiTexture.pixelInset;
		InlineRect2.width = Dimensoes.x;
		Analogico.guiTexture.pixelInset = InlineRect2;
		Rect InlineRect3 = Analogico.guiTexture.pixelInset;
		InlineRect3.height = Dimensoes.y;
		Analogico.guiTexture.pixelInset = InlineRect3;
		//alterar a posicao
		Posicoes.x = - Screen.width / 2 + Screen.width * (Margem / 100) + Dimensoes.x / 4;
		Posicoes.y = - Screen.height / 2 + Screen.height * (Margem / 100) + Dimensoes.y / 4;
		Rect InlineRect4 = guiTexture.pixelInset;
		InlineRect4.x = Posicoes.x;
		guiTexture.pixelInset = InlineRect4;
		Rect InlineRect5 = guiTexture.pixelInset;
		InlineRect5.y = Posicoes.y;
		guiTexture.pixelInset = InlineRect5;
	}
}
