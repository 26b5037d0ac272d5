/*
 * Keeps this object on the Player-tagged object every frame and also copies its rotation when rot
 * is set. That object must exist when Start runs.
 */
using UnityEngine;

[System.Serializable]
public class parentiador : MonoBehaviour
{
	public Transform target;
	public bool rot;
	
	public virtual void  Start (){
	target = GameObject.FindWithTag("Player").transform;
	}
	
	public virtual void  Update (){
		if (target) {
		gameObject.transform.position = target.transform.position;
		if (rot == true) gameObject.transform.rotation = target.transform.rotation;
		}
	}
	
	public virtual void Main (){}
}
