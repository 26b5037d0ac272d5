/*
 * Drives an enemy that chases the object tagged Player through its rigidbody velocity, with
 * trigger areas starting timed coroutines that set the flags Update reads. Its collider stays off
 * for the first second, and collisions between layers 0 and 8 are ignored until the first trigger
 * entry calls Ignore. Speed grows by one on every collision, up to 75. A PlayersAtaqueColisor hit
 * runs MenosVida at once, and the next Update destroys the object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class moventninjaclound : MonoBehaviour
{
public bool podeatacar;

public int enemiesmortos;

public GameObject explosaoninja;

public GameObject raiton;

public bool kunfuma;

public GameObject AttackZetsu;

public GameObject target;

public GameObject target1;
 
public bool atacando;

public bool leghtchangeposition;

public Vector3 ab;

public int inimigovida;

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

public bool ball;

public bool andardirAtena;

public GameObject[] EspCoinPrefabs;
 
public void Awake()
{

animation["RaitonLightBolt"].speed = 1f;

	Playerr = GameObject.FindGameObjectWithTag("Player");
	
	// This is a global physics setting: it affects every object on layers 0 and 8, not just this
	// one, until Ignore turns it back.
	Physics.IgnoreLayerCollision(0, 8, true);
	
	collider.enabled = false;
	
	StartCoroutine(active());
	
}
 
 public void Start ()
 {
	rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
 }
 
public void Update()//O update que controla toda a movimentação, quando ele vai atacar, kunay, etc
{

    enemiesmortos = PlayerPrefs.GetInt ("inimigosmortos");

	if(kunfuma == true)
	{
		animation.Play("RaitonLightBolt");
        moveSpeed = 0.1f;
	}

// Facing is recomputed from velocity every frame, so the 90-degree turn in kunay lasts only until
// the next Update.
transform.rotation = Quaternion.LookRotation (rigidbody.velocity.normalized);
if(leghtchangeposition == true)
	{
		// Steers at three times moveSpeed toward the player position copied last frame; clearing
		// ball keeps the rescale below from replacing this velocity.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 3;
		ball = false;
	}

	if(atacando == true)
	{
		
		animation.Play("KunayInvestida");
		
		animation["KunayInvestida"].speed = 3;

}

// Only the PlayersAtaqueColisor hit sets health to 0, and MenosVida has already run there.
if(inimigovida == 0 )
	{
		Debug.Log("ZZZZZZZZZZEEEEEEEEEEEEEEEEERRRRRRRRRRRRRRROOOOOOOOOOOO");
		Destroy(gameObject);
	}

if(moveSpeed < 0.1f){

animation.Play("rigAction");

}
	// This global setting is reapplied every frame, so objects on layer 10 do not collide with
	// each other.
	Physics.IgnoreLayerCollision(10, 10, true);
z = rigidbody.velocity.z;
if(ball)
{
	rigidbody.velocity = rigidbody.velocity.normalized * moveSpeed * 3;
}
if(moveSpeed > 75 || moveSpeed == 75)
{

moveSpeed = 75;
}

Player = GameObject.FindGameObjectWithTag("Player").transform;

if(ataque)
{
	if(destinationDistance < 50)

	{
		animation.Play("rigAction_006");

	}
}
if(moveSpeed > 1){

	animation.Play("Correndo");

	animation["Correndo"].speed = 3;

}

    loc = Player.transform.position;

destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

if(destinationDistance < 20)
{

        StartCoroutine(atacar());

}

    destinationPosition = loc;

}
	
public IEnumerator atacar()
{
	
	ataque = true;
	
	yield return new WaitForSeconds (1);
	
	ataque = false;
	}
	
	public void OnTriggerEnter (Collider hit) {
	StartCoroutine(andardirecaoatena());
	
	Ignore();
	Debug.Log("PaSoU");
	
	
	if(hit.name == "AreaNinjasJutsus")
	{
	Debug.Log("Eu To na Area");
	
	StartCoroutine(LGpos());
	
	}
	
	if(hit.name == "AreaNinjasMoverProPlayer" && !podeatacar)
	{
	
	Debug.Log("Eu To na Area Menor");

		StartCoroutine(kunay());
	

	}


	
	}
	
	
 public void OnCollisionEnter (Collision collision) {
 
if(collision.gameObject.tag == "PlayersAtaqueColisor")
{
	inimigovida = 0;
	MenosVida();
}
	Debug.Log("HITHIT");
	
	// Every collision, whatever the tag, sets ball and adds 1 to moveSpeed. For example, three
	// hits at speed 20 give 23, and Update then rescales velocity to 69.
	ball = true;
	
	moveSpeed += 1;

if(collision.gameObject.tag == "Atena")
{

	Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
	
	}

	if(collision.gameObject.tag == "Player")
{

	Debug.Log("HiTou");
	
	ball = true;
	
	StartCoroutine(Hit());

}
	
	// Bounce zones matched by tag: Up and Down set Z velocity to -30 or 30, while Right and Left
	// set X to x or xx and add 10 to Z; Y is zeroed.
	if(collision.gameObject.tag == "GroundedUp")
{

	rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
	
	Debug.Log("U");


}

if(collision.gameObject.tag == "GroundedRight")
{

	rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
	
	Debug.Log("R");
	
	
	
}

if(collision.gameObject.tag == "GroundedLeft")
{

	rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
	
	Debug.Log("L");
	
	
	
}


if(collision.gameObject.tag == "GroundedDown")
{

	rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
	
	Debug.Log("D");
	
	
	
}

	}

public void Ignore()
{
	// Restores the collisions between layers 0 and 8 that Awake turned off; this runs on every
	// trigger entry.
	Physics.IgnoreLayerCollision(0, 8, false);
	
}
	
	
public IEnumerator active()
{
	
	yield return new WaitForSeconds (1);
	
	collider.enabled = true;
}
	
public IEnumerator Hit()
{

	// For five seconds, Update plays KunayInvestida at triple speed every frame.
	atacando = true;
	
	yield return new WaitForSeconds (5);
	
	atacando = false;
	
	}
	
	
public IEnumerator andardirecaoatena()
{

		andardirAtena = true;
		
		yield return new WaitForSeconds (0.5f);

		andardirAtena = false;
}	

public void OnDestroy()
{
	}
	
	
public IEnumerator LGpos()
{

moveSpeed = 0.1f;

		leghtchangeposition = true;
		
		podeatacar = true;
		
		yield return new WaitForSeconds (0.5f);
		
		moveSpeed = 20;
		
		yield return new WaitForSeconds (0);
		
		leghtchangeposition = false;
		
		podeatacar = false;
		}


public IEnumerator kunay()
{

kunfuma = true;

leghtchangeposition = true;

transform.Rotate(0,90,0);

yield return new WaitForSeconds (1);

// Two raiton copies appear one second after the cast starts, at target and target1.
GameObject clone = (GameObject)Instantiate(raiton, target.transform.position, target.transform.rotation);

GameObject clone1 = (GameObject)Instantiate(raiton, target1.transform.position, target1.transform.rotation);

clone1.transform.position = target1.transform.position;

clone.transform.position = target.transform.position;

leghtchangeposition = false;

yield return new WaitForSeconds (1);

kunfuma = false;

moveSpeed = 20;

ball = true;

}

public void MenosVida()
	{
			GameObject explosionRotationRandom = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
			
			// Drops a random EspCoinPrefabs entry at height 7 and explosaoninja at height 5; the
			// array needs at least one entry.
			Instantiate(explosionRotationRandom, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.identity);
			
			Instantiate(explosaoninja, new Vector3(transform.position.x, 5, transform.position.z), transform.rotation);
			
			
			
			enemiesmortos ++;
			
			PlayerPrefs.SetInt ("inimigosmortos", enemiesmortos);
			
			
	}
}
