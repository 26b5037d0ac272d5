/*
 * Copies the assigned target's position every frame, and its rotation when rot is set. Does
 * nothing while target is unset.
 */
using UnityEngine;

[System.Serializable]
public class Rise : MonoBehaviour
{
	
	
	public Transform target;
	public bool rot;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	
	if (target) {
		gameObject.transform.position = target.transform.position;
		if (rot == true) gameObject.transform.rotation = target.transform.rotation;
		}
	
	}
	
	public virtual void Main (){}
    }
