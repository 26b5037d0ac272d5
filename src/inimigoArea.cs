/*
 * Drives an arena enemy through its Rigidbody: Update steers it each frame toward the player's
 * last position and turns it to face its velocity. It also caps the enemy's speed. Trigger and
 * collision callbacks start short coroutines that flip the flags Update reads. The larger area
 * runs LGpos, a half-second slow steer. The smaller area runs KiBlast, which fires a projectile
 * from target. A player attack zeroes inimigovida, which spawns a coin and an explosion, saves the
 * kill count and lets Update destroy the object.
 */
using System;
using UnityEngine;

[Serializable]
public class inimigoArea : MonoBehaviour
{
	public int inimigovida;
	public bool podeatacar;
	public int enemiesmortos;
	public GameObject explosao;
	public GameObject Kiblast;
	public GameObject Attack;
	public GameObject target;
	public bool atacando;
	public bool leghtchangeposition;
	public bool olharplayer;
	public Vector3 ab;
	public Transform Player;
	public GameObject Playerr;
	public Transform myTransform;
	public float destinationDistance;
	public Vector3 destinationPosition;
	public float moveSpeed;
	public float x;
	public float xx;
	public float z;
	public Vector3 loc;
	public bool ataque;
	public bool attackanim;
	public bool ball;
	public bool anadardirPlayer;
	public GameObject[] EspCoinPrefabs;

	public virtual void Awake()
	{
		Playerr = GameObject.FindGameObjectWithTag("Player");
		// The collider stays off until active re-enables it a second later, so no trigger or
		// collision fires right after spawn.
		collider.enabled = false;
		StartCoroutine(active());
	}

	public virtual void Start()
	{
		// destinationPosition is first assigned in Update, so this launch heads toward its
		// inspector value.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
	}

	public virtual void Update()
	{
		// Reloaded every frame, so MenosVida increments the currently saved count.
		enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
		// Facing follows velocity, so the steering and bounce branches below also turn the enemy.
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
		if (leghtchangeposition == true)
		{
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
			ball = false;
		}
		if (olharplayer)
		{
			// While KiBlast charges, attackanim has dropped moveSpeed to 0.1, so this steers at
			// 0.1 × 3 = 0.3.
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
			ball = false;
		}
		if (attackanim == true)
			moveSpeed = 0.1f;
		// Only exactly zero destroys the object; MenosVida has already dropped its coin.
		if (inimigovida == 0)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		z = rigidbody.velocity.z;
		// Keeps the current heading but rescales it to moveSpeed, so collision bounces persist.
		if (ball)
		{
			rigidbody.velocity = rigidbody.velocity.normalized * moveSpeed * 1;
		}
		// Collisions add 1, so after a hit at 1.5 the branch above uses 2.5 for that frame before
		// this clamps it back.
		if (moveSpeed > 1.5f)
			moveSpeed = 1.5f;
		Player = GameObject.FindGameObjectWithTag("Player").transform;
		loc = Player.transform.position;
		// Measured to last frame's player position, since destinationPosition is updated only
		// after this check.
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
		if (destinationDistance < 20.0f)
			StartCoroutine(atacar());
		destinationPosition = loc;
	}

	public virtual System.Collections.IEnumerator atacar()
	{
		ataque = true;
		yield return new WaitForSeconds(1);
		ataque = false;
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		StartCoroutine(andardirecaoplayer());
		Ignore();
		Debug.Log("PaSoU");
		if (hit.name == "AreaNinjasJutsus")
		{
			Debug.Log("Eu To na Area");
			StartCoroutine(LGpos());
		}
		// podeatacar is true while LGpos runs, so the blast can't start then.
		if (hit.name == "AreaNinjasMoverProPlayer" && !podeatacar)
		{
			Debug.Log("Eu To na Area Menor");
			StartCoroutine(KiBlast());
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "PlayersAtaqueColisor")
		{
			inimigovida = 0;
			MenosVida();
		}
		Debug.Log("HITHIT");
		ball = true;
		moveSpeed += 1;
		if (collision.gameObject.tag == "Atena")
			Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		if (collision.gameObject.tag == "Player")
		{
			Debug.Log("HiTou");
			ball = true;
			StartCoroutine(Hit());
		}
		if (collision.gameObject.name == "GroundedUp")
		{
			// The up and down walls send the enemy back at a fixed z speed of 30 and keep its x.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
			Debug.Log("U");
		}
		if (collision.gameObject.name == "GroundedRight")
		{
			rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
			Debug.Log("R");
		}
		if (collision.gameObject.name == "GroundedLeft")
		{
			rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
			Debug.Log("L");
		}
		if (collision.gameObject.name == "GroundedDown")
		{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
			Debug.Log("D");
		}
		if (collision.gameObject.name == "Kiblast(Clone)")
		{
			// Knocked along the projectile's facing at speed 2.
			rigidbody.velocity = collision.transform.forward * 2;
			Debug.Log("aaaahhh");
		}
	}

	public virtual void Ignore()
	{
	}

	public virtual System.Collections.IEnumerator active()
	{
		yield return new WaitForSeconds(1);
		collider.enabled = true;
	}

	public virtual System.Collections.IEnumerator Hit()
	{
		atacando = true;
		yield return new WaitForSeconds(5);
		atacando = false;
	}

	public virtual System.Collections.IEnumerator andardirecaoplayer()
	{
		anadardirPlayer = true;
		yield return new WaitForSeconds(0.5f);
		anadardirPlayer = false;
	}

	public virtual void OnDestroy()
	{
	}

	public virtual System.Collections.IEnumerator LGpos()
	{
		// Slows and steers for half a second, then restores 1.5; the zero wait defers clearing the
		// flags to the next frame.
		moveSpeed = 0.1f;
		leghtchangeposition = true;
		podeatacar = true;
		yield return new WaitForSeconds(0.5f);
		moveSpeed = 1.5f;
		yield return new WaitForSeconds(0);
		leghtchangeposition = false;
		podeatacar = false;
	}

	public virtual System.Collections.IEnumerator KiBlast()
	{
		attackanim = true;
		olharplayer = true;
		yield return new WaitForSeconds(1);
		// The projectile takes the target object's pose and is pushed forward with force 100.
		GameObject clone = (GameObject)UnityEngine.Object.Instantiate(Kiblast, target.transform.position, target.transform.rotation);
		clone.transform.position = target.transform.position;
		clone.rigidbody.AddForce(clone.transform.forward * 100);
		olharplayer = false;
		yield return new WaitForSeconds(1);
		transform.Rotate(0, transform.rotation.y + 30, 0);
		attackanim = false;
		moveSpeed = 1.5f;
		ball = true;
	}

	public virtual void MenosVida()
	{
		// Spawns one random coin at height 7 and an explosion at height 5, then saves the count
		// plus one.
		GameObject prefab = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)] as GameObject;
		UnityEngine.Object.Instantiate(prefab, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.identity);
		UnityEngine.Object.Instantiate(explosao, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
		enemiesmortos++;
		PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
	}

	public virtual void Main()
	{
	}
}
