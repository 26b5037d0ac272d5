/*
 * Drives an enemy that chases the object tagged Player by setting its rigidbody velocity each
 * frame, choosing animations from its speed and flags. Trigger areas start timed coroutines
 * (LGpos, kunay, atacar) that raise flags such as leghtchangeposition, kunfuma and ball, which
 * Update reads to steer, slow down or rescale speed. A health of 1 in inimigovida starts a
 * confusion slowdown. At zero or below, MenosVida spawns a random drop and bumps the saved kill
 * count, and the object is destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movementninjarock1 : MonoBehaviour
{
public bool podeatacar;

public int enemiesmortos;

public GameObject explosaoninja;

public GameObject doton;

public bool kunfuma;

public GameObject AttackZetsu;

public GameObject target;
 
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

public float speed;

public float x;

public float xx;

public float z;

public Vector3 loc;

public bool ataque;

public bool ball;

public bool andardirAtena;

public GameObject[] EspCoinPrefabs;

public Vector3 velo;

public bool confusion;

public float confusiontime;
 
public float confusiontimecooldown;

public GameObject ConfusionObj;

public int t = 0;
 
public void Awake()
{

	Playerr = GameObject.FindGameObjectWithTag("Player");

    Player = GameObject.FindGameObjectWithTag("Player").transform;
 
    animation["enemi_Andar"].layer = 0;
 
    animation["enemi_Jutsu"].layer = 1;
 
    animation["enemi_Andar"].speed = 1;
 
}
 
 public void Start ()
 {
	rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
 }
 
public void Update()//O update que controla toda a movimentação, quando ele vai atacar, kunay, etc
{

	velo = rigidbody.velocity;

    enemiesmortos = PlayerPrefs.GetInt ("inimigosmortos");
	if(kunfuma == true)
	{
		animation.Play("enemi_Jutsu");
        moveSpeed = 0.1f;
	}

	// While set, this steers straight at the last known player position at 1.5 times moveSpeed;
	// clearing ball stops the rescale further down from replacing this velocity.
	if(leghtchangeposition == true)
	{

     rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1.5f;
		ball = false;
	}

	if(atacando == true)
	{
		animation.Play("enemi_Andar");
	}

	if(inimigovida == 1)
	{
		confusion = true;

		
	}
	
	if(confusion)
	{
		confusiontime -= Time.deltaTime;
        moveSpeed = 0.1f;
	}
	
    if(inimigovida <= 0)
	{
		MenosVida();
		Destroy(gameObject);
	}

	// This also holds whenever confusiontime is already zero, so on those frames health resets to
	// 2 and moveSpeed to speed, overriding the 0.1 set above. Example: at health 2, a NormalAtk
	// hit gives 1 and sets confusiontime to confusiontimecooldown, say 3; moveSpeed stays 0.1 for
	// three seconds, then health is 2 again.
	if(confusiontime < 0 || confusiontime == 0)
	{
		finalconfusion();
		confusiontime = 0;
	}

if(moveSpeed < 0.1f){

animation.Play("enemi_Andar");

}
z = rigidbody.velocity.z;
if(ball)
{
	// Keeps the current direction but sets speed to three times moveSpeed, e.g. a moveSpeed of 10
	// gives 30 units per second.
	rigidbody.velocity = rigidbody.velocity.normalized * moveSpeed * 3;
}
	if(rigidbody.velocity == Vector3.zero)
    {
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1.5f;
    }

if(moveSpeed > speed || moveSpeed == speed){

moveSpeed = speed;

}

if(ataque)
{
	if(destinationDistance < 50)

	{
		animation.Play("enemi_Andar");

	}
}
if(moveSpeed > 1){

	animation.Play("enemi_Andar");

	animation["enemi_Andar"].speed = 3;

}

    loc = Player.transform.position;

// destinationPosition still holds the player position copied in the previous frame, so this
// distance lags by one frame.
destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

if(destinationDistance < 20)
{

        StartCoroutine(atacar());

}

if(destinationDistance > 30)
{
animation.Stop();

}

    destinationPosition = loc;

 if(Player.position != myTransform.position){

transform.rotation = Quaternion.LookRotation (rigidbody.velocity.normalized);

 }

}
	
public IEnumerator atacar()
{
	
	ataque = true;
	
	yield return new WaitForSeconds (1);
	
	ataque = false;
	}
	
	public void OnTriggerEnter (Collider hit) {
	StartCoroutine(andardirecaoatena());
	
	Debug.Log("PaSoU");
	
	
	if(hit.name == "AreaNinjasMoverProPlayer") 
	{
	Debug.Log("Eu To na Area");
	
	StartCoroutine(LGpos());
	
	}
	
	// podeatacar is true only during LGpos's half-second window, so kunay cannot start while that
	// window is open.
	if(hit.name == "AreaNinjasJutsus" && !podeatacar)
	{
	
	Debug.Log("Eu To na Area Menor");

		StartCoroutine(kunay());
	

	}


	
	}
	
	
 public void OnCollisionEnter (Collision collision) {
 
if(collision.gameObject.tag == "PlayersAtaqueColisor")
{

Debug.Log("ADADADADAD");
	
	// Health set to zero here is handled by Update on its next run, which calls MenosVida and
	// destroys the object.
	inimigovida = 0;

}

if(collision.gameObject.tag == "NormalAtk")
{

    inimigovida--;

    confusiontime = confusiontimecooldown;
            	Instantiate (ConfusionObj, transform.position, transform.rotation);
}

	Debug.Log("HITHIT");
	
	// Set on every collision whatever the tag, so Update rescales the velocity to three times
	// moveSpeed.
	ball = true;

if(collision.gameObject.tag == "Atena")
{

	Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
	
	}

	if(collision.gameObject.tag == "Player")
{

	Debug.Log("HiTou");
	
	ball = true;
	
	Hit();

}

// Runs once, since t becomes 1: the enemy is moved to the player's height, and Y movement and
// rotation are frozen from then on.
if(collision.gameObject.name == "Ground" && t == 0)
{

float Playerr = Player.transform.position.y;

Vector3 position = transform.position;

position.y = Playerr;

transform.position = position;

rigidbody.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;

t = 1;

}

// Bounce zones by name: Up and Down set Z velocity to -30 or 30, while Right and Left set X to x
// or xx and add 10 to Z; Y is zeroed.
if(collision.gameObject.name == "GroundedUp")
{


	rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
	
	Debug.Log("U");
	


}

if(collision.gameObject.name == "GroundedRight")
{

	rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
	
	Debug.Log("R");
	
	
	
}

if(collision.gameObject.name == "GroundedLeft")
{

	rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
	
	Debug.Log("L");
	
	
	
}


if(collision.gameObject.name == "GroundedDown")
{

	rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
	
	Debug.Log("D");
	
	
	
}

	}

public void Ignore()
{
	}
	
	
public IEnumerator active()
{
	
	yield return new WaitForSeconds (1);
	
	collider.enabled = true;
	}
	
	
	
public void Hit()
{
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
		
		moveSpeed = speed;
		
		yield return new WaitForSeconds (0);
		
		leghtchangeposition = false;
		
		podeatacar = false;
		}


public IEnumerator kunay()
{

kunfuma = true;

leghtchangeposition = true;

yield return new WaitForSeconds (1);

GameObject clone = (GameObject)Instantiate(doton, target.transform.position, target.transform.rotation);

leghtchangeposition = false;

yield return new WaitForSeconds (0.5f);

kunfuma = false;

moveSpeed = speed;

ball = true;

}

public void finalconfusion()
{
	
	confusion = false;
	
	inimigovida = 2;
	
	moveSpeed = speed;
	
	}
	
	public void MenosVida()
	{
			// Random.Range with integers excludes the upper bound, so the index runs from 0 to
			// Length-1; the array needs at least one entry.
			GameObject explosionRotationRandom = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
			
			Instantiate(explosionRotationRandom, new Vector3(transform.position.x, 7, transform.position.z), Quaternion.identity);
			
			
			
			enemiesmortos ++;
			
			PlayerPrefs.SetInt ("inimigosmortos", enemiesmortos);
			
			
	}
}
