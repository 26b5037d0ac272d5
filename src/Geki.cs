/*
 * Holds the object on genkitarget while tim counts down, then eases it toward genkitarget1 for one
 * second, then launches it along its forward axis by setting the rigidbody's velocity.
 */
using UnityEngine;
using System.Collections;

public class Geki : MonoBehaviour {
	public float tim;
	public Transform target;
	public GameObject target1;
	public float Spvelocity;
	
	public virtual void Start () {
		target = GameObject.Find("genkitarget").transform;
		target1 = GameObject.Find("genkitarget1");
		StartCoroutine(libert());
	}

	public virtual void Update () {
		tim = (tim - Time.deltaTime);
		if (tim > 0)
			gameObject.transform.position = target.transform.position;
		// Lerp with factor deltaTime closes about that fraction of the remaining gap each frame,
		// so the object slows as it nears the target.
		if ((tim < 0 && tim > -1))
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, target1.transform.position, 1 * Time.deltaTime);
		if (tim < -1)
			gameObject.transform.position = gameObject.transform.position;
	}

	public virtual IEnumerator libert () {
		// The two waits add up to the starting tim plus one second, so the launch comes when tim
		// passes -1: with tim 2 the object holds for 2 s, drifts for 1 s and fires at 3 s.
		yield return new WaitForSeconds(tim);
		yield return new WaitForSeconds(1);
		rigidbody.velocity = transform.forward * Spvelocity;
	}

	public virtual void Main () {
	}

}
