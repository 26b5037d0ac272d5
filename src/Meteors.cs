/*
 * Fires vz plus one copies of the Kiblast prefab, each after a random delay, from a randomly
 * chosen spawn point and along that point's forward axis.
 */
using UnityEngine;
using System.Collections;

public class Meteors : MonoBehaviour {
	public GameObject Kiblast;
	public Transform[] spawnPoints = new Transform[3];
	public float kiblastvelocity;
	public int vz;
	public float yieldTimeMin;
	public float yieldTimeMax;
	
	public virtual void Start () {
		StartCoroutine(meteors());
	}

	public virtual void Update () {
	}

	public virtual IEnumerator meteors () {
		for (int i = 0; i <= vz; i++) {
			yield return new WaitForSeconds(Random.Range(yieldTimeMin, yieldTimeMax));
			// The integer Random.Range excludes its upper bound, so any index from 0 to Length-1
			// can be picked; with vz 4 the loop fires five times.
			var sp = spawnPoints[Random.Range(0, spawnPoints.Length)];
			GameObject kb = (GameObject) GameObject.Instantiate(Kiblast, sp.transform.position, transform.rotation);
			kb.rigidbody.velocity = (sp.transform.forward * kiblastvelocity);
		}
	}

	public virtual void Main () {
	}

}
