using System;
using UnityEngine;

[System.Serializable]
public class ProjetilVelocity : MonoBehaviour
{
	public float spd; //spd=Speed= a velocidade do Lazer (ou outra coisa que la for, neste caso, o lazer esta configurado)
	
	public ProjetilVelocity()
	{
	}
	
	public virtual void  Start (){
	
		Throw();
	}
	
	public virtual void  Update (){
	
	}
	
	public virtual void  Throw (){
		rigidbody.velocity = transform.forward * spd;
	}
}
