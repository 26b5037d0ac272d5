using UnityEngine;
using System;

#pragma warning disable 0219
[System.Serializable]
public class Controles : MonoBehaviour
{	// esta  a regia que vai maximo que o analogico pode girar
	public Transform Limite;
	public Transform Analogico;
	public Transform Botao;
	public Vector2 PosClique;
	public Vector2 PosLimite;
	public Touch Toque;
	public float distancia;
	public float raio;
	//verificar se tocou no analogico
	public bool tocouAnalogico;
	public float MaxAcel;
	public float AcelAtual;
	public float MaxRot;
	public float RotAtual;

	public Controles()
	{
	}
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		tocouAnalogico = false;
		PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
		PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;
		raio = Limite.guiTexture.pixelInset.width / 2;
		// Verificar se a nave est com um toque permitido para ela se mover
		if (Input.touchCount > 0)
		{
			//percorer todos os cliques
			int index = 0, lenght = Input.touches.Length;
			while (index < lenght)
			{
				//pegar coordenada do toque
				PosClique = Input.touches[index].position;
				//verificar se o clique esta dentro da regiao permitida
				distancia = Vector2.Distance(PosClique,PosLimite);
				if (distancia < raio)
				{
					if (!tocouAnalogico)
					{
						//mover o analogico(apenas para demonstrar)
						Rect inset = Analogico.guiTexture.pixelInset;
						inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
						Analogico.guiTexture.pixelInset = inset;
						inset = Analogico.guiTexture.pixelInset;
						inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
						Analogico.guiTexture.pixelInset = inset;
						tocouAnalogico = true;
						AcelAtual = Mathf.Lerp(AcelAtual,Move(PosClique.y,PosLimite.y,Limite.guiTexture.pixelInset.height / 2),Time.deltaTime);
						RotAtual = Mathf.Lerp(RotAtual,Rot(PosClique.x,PosLimite.x,Limite.guiTexture.pixelInset.width / 2),Time.deltaTime);
					}
				}
				index++;
			}
		}
		//verificar se nenhum clique foi dado
		if (!tocouAnalogico)
		{
			//alterar posicao do botao analogico
			Rect inset = Analogico.guiTexture.pixelInset;
			inset.x = Limite.guiTexture.pixelInset.position.x;
			Analogico.guiTexture.pixelInset = inset;
			inset = Analogico.guiTexture.pixelInset;
			inset.y = Limite.guiTexture.pixelInset.position.y;
			Analogico.guiTexture.pixelInset = inset;
			AcelAtual = Mathf.Lerp(AcelAtual,0,Time.deltaTime);
			RotAtual = Mathf.Lerp(RotAtual,0,Time.deltaTime);
		}
		else
		{
			//aplicar novos arquivos a nave
			transform.rigidbody.velocity = transform.forward * AcelAtual + transform.up * transform.rigidbody.velocity.y;
			transform.Rotate(0,RotAtual * Time.deltaTime,0);
		}
	}
	
	public virtual float Move (float PosMy, float PosAy, float TamA)
	{
		float MAcel = 0;
		MAcel = (PosMy - PosAy) / TamA * MaxAcel;
		return MAcel;
	}
	
	public virtual float Rot (float PosMx, float PosAx, float TamA)
	{
		float MRot = 0;
		MRot = (PosMx - PosAx) / TamA * MaxRot;
		return MRot;
	}
}
