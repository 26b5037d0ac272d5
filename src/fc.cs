/*
 * Fires a fixed volley of five kiblastF copies: one after a second from target[0], then, tim
 * seconds apart, from target[1], target[2], target[1] and target[2].
 */
using UnityEngine;
using System.Collections;

public class fc : MonoBehaviour {
	public GameObject kiblastF;
	public float kiblastvelocity;
	public float tim;
	/// <summary>
	/// Needs at least three entries, because the coroutine reads indexes 0 to 2.
	/// </summary>
	public GameObject[] target = new GameObject[3];
	
	public virtual void Start () {
		StartCoroutine(KiBlastFury());
	}

	public virtual void Update () {
	}

	public virtual IEnumerator KiBlastFury () {
		yield return new WaitForSeconds(1);
		// Only this first shot uses this object's rotation and forward axis; the later shots use
		// their target's, so they can fly in different directions.
		GameObject kb = (GameObject) GameObject.Instantiate(kiblastF, target[0].transform.position, transform.rotation);
		kb.rigidbody.velocity = (transform.forward * kiblastvelocity);
		// With tim 0.5 the shots leave at 1, 1.5, 2, 2.5 and 3 seconds after Start.
		yield return new WaitForSeconds(tim);
		GameObject kb1 = (GameObject) GameObject.Instantiate(kiblastF, target[1].transform.position, target[1].transform.rotation);
		kb1.rigidbody.velocity = (target[1].transform.forward * kiblastvelocity);
		yield return new WaitForSeconds(tim);
		GameObject kb2 = (GameObject) GameObject.Instantiate(kiblastF, target[2].transform.position, target[2].transform.rotation);
		kb2.rigidbody.velocity = (target[2].transform.forward * kiblastvelocity);
		yield return new WaitForSeconds(tim);
		GameObject kb4 = (GameObject) GameObject.Instantiate(kiblastF, target[1].transform.position, target[1].transform.rotation);
		kb4.rigidbody.velocity = (target[1].transform.forward * kiblastvelocity);
		yield return new WaitForSeconds(tim);
		GameObject kb5 = (GameObject) GameObject.Instantiate(kiblastF, target[2].transform.position, target[2].transform.rotation);
		kb5.rigidbody.velocity = (target[2].transform.forward * kiblastvelocity);
	}

	public virtual void Main () {
	}

}
