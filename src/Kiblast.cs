/*
 * Handles solid collisions for a blast that damages enemies picked out by clone name. On hitting
 * one of eight known enemy clones, it fetches the enemy's script, subtracts 10 from inimigovida,
 * spawns hit and hit1 where the blast is, and removes the blast if destroi is set. Contacts with
 * anything else do nothing.
 */
using UnityEngine;

public class Kiblast : MonoBehaviour {
	public GameObject hit;
	public GameObject hit1;
	public bool destroi;
	
	public virtual void Start () {
		// Turns off physics contact between layers 10 and 11 globally, not just for this object;
		// each new blast sets it again, which has no further effect.
		Physics.IgnoreLayerCollision(10, 11, true);
	}

	public virtual void Update () {
	}

	/// <summary>
	/// Fires for solid contacts, which need colliders that are not triggers and a rigidbody on at
	/// least one side.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision) {
		// Matching uses the full instance name, so a renamed copy, or an enemy placed in the scene
		// without the (Clone) suffix, is not damaged.
		if (collision.gameObject.name == "inimigoNave1(Clone)")
		{
			GameObject enemy = collision.gameObject;
			enemi monster = (enemi)enemy.GetComponent(typeof(enemi));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			// With destroi false the blast stays, so it can strike the same enemy again on a later
			// contact.
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "inimigoNave2(Clone)")
		{
			GameObject enemy = collision.gameObject;
			enemi monster = (enemi)enemy.GetComponent(typeof(enemi));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "inimigoNave3(Clone)")
		{
			GameObject enemy = collision.gameObject;
			enemi monster = (enemi)enemy.GetComponent(typeof(enemi));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "inimigoNave4(Clone)")
		{
			GameObject enemy = collision.gameObject;
			// Nave4 is the only Nave name read through enemi2; the Inimigo names use Enemi3,
			// Enemi4 and EnemiRed, and a missing component makes the subtraction throw.
			enemi2 monster = (enemi2)enemy.GetComponent(typeof(enemi2));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "inimigoNave5(Clone)")
		{
			GameObject enemy = collision.gameObject;
			enemi monster = (enemi)enemy.GetComponent(typeof(enemi));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "Inimigo1(Clone)")
		{
			GameObject enemy = collision.gameObject;
			Enemi3 monster = (Enemi3)enemy.GetComponent(typeof(Enemi3));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "Inimigo2(Clone)")
		{
			GameObject enemy = collision.gameObject;
			Enemi4 monster = (Enemi4)enemy.GetComponent(typeof(Enemi4));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
		if (collision.gameObject.name == "Inimigo3(Clone)")
		{
			GameObject enemy = collision.gameObject;
			EnemiRed monster = (EnemiRed)enemy.GetComponent(typeof(EnemiRed));
			monster.inimigovida -= 10;
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			if (destroi)
				Object.Destroy(gameObject);
		}
	}

	public virtual void Main () {
	}

}
