using System;
using UnityEngine;

[System.Serializable]
public class ParentiadorSemY : MonoBehaviour
{
	public Transform target;
	public bool rot1;
	public bool rot11;
	public bool rot111;
	
	public ParentiadorSemY()
	{
	}
	
	public virtual void  Start (){
		//Caso n for um player (e sim um inimigo), o script ficar referente ao obj COM tag "Player".
		//o obj na prox linha ficar sem referencia
		target = GameObject.FindWithTag("Player").transform;
	}
	
	public virtual void  Update (){
		//O x do obj atual, fica igual o x do obj target (destino)
		Vector3 posicao = gameObject.transform.position;
		posicao.x = target.transform.position.x;
		gameObject.transform.position = posicao;
		
		//O z do obj atual, fica igual o z do obj target (destino)
		posicao = gameObject.transform.position;
		posicao.z = target.transform.position.z;
		gameObject.transform.position = posicao;
		
		//O y do obj atual, fica igual o y do obj target (destino)
		posicao = gameObject.transform.position;
		posicao.y = target.transform.position.y;
		gameObject.transform.position = posicao;
	
	//Bool, se tiver ativado, as rotaes x, y e z ficar igual ao target (nave) , Inimigo no caso
	if (rot1 == true){
		Vector3 rotacaoX = gameObject.transform.eulerAngles; // como se fosse a rotao apenas em x do obj atual
		rotacaoX.x = target.transform.eulerAngles.x;
		gameObject.transform.eulerAngles = rotacaoX;
	}
	if (rot11 == true){
		Vector3 rotacaoY = gameObject.transform.eulerAngles; // como se fosse a rotao apenas em y do obj atual
		rotacaoY.y = target.transform.eulerAngles.y;
		gameObject.transform.eulerAngles = rotacaoY;
	}
	if (rot111 == true){
		Vector3 rotacaoZ = gameObject.transform.eulerAngles; // como se fosse a rotao apenas em z do obj atual
		rotacaoZ.z = target.transform.eulerAngles.z;
		gameObject.transform.eulerAngles = rotacaoZ;
	}
	}
}
