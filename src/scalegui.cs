/*
 * Resizes this GUITexture every frame to a square whose side is Proporcao percent of the screen
 * width. For example, 10 on an 800-pixel-wide screen gives 80 by 80.
 */
using UnityEngine;

[System.Serializable]
public class scalegui : MonoBehaviour
{
	public Vector2 Dimensoes;
	public Vector2 Posicoes;
	public float Proporcao = 0;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	Dimensoes.x = Screen.width * (Proporcao / 100f);
	Dimensoes.y = Screen.width * (Proporcao / 100f);
	Rect inset = guiTexture.pixelInset;
	inset.width = Dimensoes.x;
	guiTexture.pixelInset = inset;
	inset = guiTexture.pixelInset;
	inset.height = Dimensoes.y;
	guiTexture.pixelInset = inset;
	}
	
	public virtual void Main (){}
}
