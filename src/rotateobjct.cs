/*
 * Spins this object continuously at xrot, yrot and zrot degrees per second about its axes.
 */
using UnityEngine;

[System.Serializable]
public class rotateobjct : MonoBehaviour
{
	public int xrot = 0;
	public int yrot = 0;
	public int zrot = 0;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	transform.Rotate( xrot * Time.deltaTime,  yrot * Time.deltaTime,  zrot * Time.deltaTime);
	}
	
	public virtual void Main (){}
}
