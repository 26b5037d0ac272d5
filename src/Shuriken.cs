/*
 * Spawns three copies of qc, one every tim seconds, each placed at the pose of the next entry in
 * target and launched along this object's forward direction at spd.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Shuriken : MonoBehaviour
{
	public GameObject [] target = new GameObject[3];
	public GameObject qc;
	public float spd;
	public float tim;
	
	public Shuriken()
	{
	}
	
	public virtual void  Start (){
		
		StartCoroutine(Throw());		
	}
	
	public virtual void  Update (){
	
	}
	
	public virtual IEnumerator Throw (){
		// target needs at least three filled entries, because i runs from 0 to 2.
		int i = 0;    while(i<3){
		yield return new WaitForSeconds(tim);
		GameObject shuri = (GameObject)GameObject.Instantiate(qc, target[i].transform.position, target[i].transform.rotation);
			shuri.rigidbody.velocity = transform.forward* spd;
		
		i++;
		}
	}
}
