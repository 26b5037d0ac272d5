/*
 * Chases the Player-tagged object: each frame it eases toward a point behind and above the player
 * and turns to look at it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class facil : MonoBehaviour
{

	public float xleftLimit;
	public float xrightLimit;
	public float yleftLimit;
	public float yrightLimit;
	public Transform player;
	public float toplimitY;
	public float toplimitZ;
	public float speed;
	public float rspeed;
	public Quaternion qTo;
	public Vector3 v3To;
	
	public facil()
	{
	}
	
	public virtual void  Start (){
	
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	public virtual void  Update ()
	{
		if (player == null)
		player = GameObject.FindGameObjectWithTag("Player").transform;
		// With toplimitZ 5 and toplimitY 2, the goal lies 5 units behind the player and 2 above
		// it, along the player's own axes.
		v3To = player.position - player.forward * toplimitZ + player.up * toplimitY;
		// Each frame covers a fraction speed*deltaTime of the gap, so movement slows near the
		// goal.
		transform.position = Vector3.Lerp(transform.position,v3To,speed * Time.deltaTime);
		qTo = Quaternion.LookRotation(player.position - transform.position,transform.up);
		transform.rotation = Quaternion.Slerp(transform.rotation,qTo,rspeed * Time.deltaTime);
		qTo.x = transform.rotation.x;
		qTo.y = transform.rotation.y;
		qTo.z = transform.rotation.z;
	}
}
