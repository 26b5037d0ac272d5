/*
 * Restarts the voo_parado clip on this object's animation every frame.
 */
using UnityEngine;

[System.Serializable]
public class charcMenu : MonoBehaviour
{	
	public charcMenu()
	{
	}
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		animation.Play("voo_parado");
	}
}
