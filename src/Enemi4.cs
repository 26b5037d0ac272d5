/*
 * Drives a Rigidbody enemy that flies toward the object tagged Player, bounces off walls
 * identified by name, and attacks when it enters a trigger named AreaNinjasMoverProPlayer. Awake
 * sets the animation layers, caches the player and keeps the collider off for three seconds. Start
 * levels the enemy with the player and launches it. Each Update steers using moveSpeed and the
 * flags that the coroutines and collision handlers set. A collision with the player's attack
 * collider zeroes inimigovida; the next Update then drops a random coin, adds one to the kill
 * count stored in PlayerPrefs, and destroys the enemy.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Enemi4 : MonoBehaviour{

	/// <summary>
	/// Update treats exactly 0 as dead.
	/// </summary>
	public int  inimigovida;

	public bool podeatacar;

	/// <summary>
	/// Reloaded from PlayerPrefs every frame, so MenosVida adds one to the stored total rather than
	/// to a stale count.
	/// </summary>
	public int enemiesmortos;

	public GameObject explosao;

	public GameObject Kiblast;

	public GameObject Attack;

	public GameObject target;

	public bool atacando;

	public bool leghtchangeposition = false;

	public bool olharplayer = false;

	public Vector3 ab;

	public Transform Player;

	public GameObject Playerr;

	public Transform myTransform;

	public float destinationDistance;

	public Vector3 destinationPosition;

	/// <summary>
	/// Scales every velocity Update sets. Collisions add 1, attacks drop it to 0.1, and Update caps
	/// it at 1.5. A bounce at 1.5 gives 2.5, and the ball step uses 2.5 in that frame before the
	/// cap runs.
	/// </summary>
	public float moveSpeed;

	public float x;

	public float xx;

	public float z;

	public Vector3 loc;

	public bool ataque;

	public bool attackanim;

	/// <summary>
	/// When true, Update keeps the current direction but rescales it to moveSpeed. The steering
	/// flags clear it.
	/// </summary>
	public bool ball;

	public bool anadardirPlayer;

	public GameObject[] EspCoinPrefabs;

	public GameObject MassiveAttack;
	
	public float Dashvelocity;
	
	public int rand;

	
	public void Awake(){
		// Layer 3 attack clips take precedence over the flight loops on layers 1 and 2.
		animation["voo_parado"].layer = 1;
		animation["voo"].layer = 2;
		animation["Kiblast"].layer = 3;
		animation["investida"].layer = 3;
		animation["kame"].layer = 3;
		
		Playerr = GameObject.FindGameObjectWithTag("Player");
		Player = GameObject.FindGameObjectWithTag ("Player").transform;
		
		// No trigger or collision handler fires until active turns this back on after three
		// seconds.
		collider.enabled = false;
		
		StartCoroutine(active());
	}
	public void Start(){
		Vector3 posy = transform.position;
		// The 0.01 offset keeps the enemy in the player's horizontal plane.
		posy.y = Playerr.transform.position.y + 0.01f;
		transform.position = posy;
		// destinationPosition still holds its serialized value here; Update replaces it with the
		// player position.
		rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
		
	}
	public void Update(){


	enemiesmortos = PlayerPrefs.GetInt ("inimigosmortos");
		// While these flags are set, velocity is re-aimed at the target every frame instead of
		// keeping its bounce direction.
		if (leghtchangeposition == true) {
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
			
			ball = false;
		}

		if (olharplayer) {
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
			
			ball = false;
		}
		// The 0.1 speed holds the enemy almost still and is below 1, so the flight cross-fades
		// below are skipped.
		if (attackanim == true) {
			animation.Play ("Kiblast");
			moveSpeed = 0.1f;
		}
		if (inimigovida == 0) {
				GameObject CoinPrefab = EspCoinPrefabs [Random.Range (0, EspCoinPrefabs.Length)];
				//criar moedas
				Instantiate (CoinPrefab, transform.position, transform.rotation);
				MenosVida ();
				Destroy (gameObject);
		} 

		// At 1.5 both checks pass and voo is the last cross-fade requested; from 1 up to 1.5 only
		// voo_parado is requested.
		if (moveSpeed >= 1){
			animation.CrossFade ("voo_parado");
		} 

		if (moveSpeed >= 1.5f){
			animation.CrossFade ("voo");
		}

		z = rigidbody.velocity.z;

		if(ball){
			rigidbody.velocity = rigidbody.velocity.normalized * moveSpeed * 1;
			}
		// Normalizing a zero vector gives zero, so a stopped body would stay stopped; this
		// relaunches it toward the target.
		if (rigidbody.velocity == Vector3.zero) {
			rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
		}
		
		if (moveSpeed >= 1.5f){
			moveSpeed = 1.5f;
		}
		if (Player)
			loc = Player.transform.position;
		
		// This measures to last frame's target, because destinationPosition takes loc only
		// afterwards.
		destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);

		// At 20 units or more, a new atacar starts every frame. At exactly 20, this and the Stop
		// below both run.
		if (destinationDistance >= 20) {
				StartCoroutine (atacar ());
			}
		
		if (destinationDistance <= 20)
			animation.Stop ();
		 
		destinationPosition = loc;

		if (Player && Player.position != myTransform.position) {
			// Faces the direction of travel, not the player.
			transform.rotation = Quaternion.LookRotation (rigidbody.velocity.normalized);
		}
	}
	public IEnumerator atacar(){
		ataque = true;

		yield return new WaitForSeconds (1);
		ataque = false;
	}
	/// <summary>
	/// Any trigger opens the half-second anadardirPlayer window. Only the named area starts an
	/// attack, and only while podeatacar is false.
	/// </summary>
	public void OnTriggerEnter (Collider hit){
		StartCoroutine (andardirecaoplayer ());
		Ignore ();
		if (hit.name == "AreaNinjasMoverProPlayer") {
			if (!podeatacar)
					StartCoroutine (KiBlast ());
			}

		
	}
	/// <summary>
	/// Every collision sets ball and adds 1 to moveSpeed before the named cases override velocity.
	/// </summary>
	public void OnCollisionEnter (Collision collision){

		if (collision.gameObject.tag == "PlayersAtaqueColisor") {//playersAtaqueColisor
			inimigovida = 0;
		}
	
		ball = true;
		moveSpeed += 1;
		if (collision.gameObject.tag == "Atena")
			Debug.Log ("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
		if (collision.gameObject.tag == "Player") {
			ball = true;
			StartCoroutine(Hit());
		}
		// The top and bottom walls set z to -30 or 30. The side walls take x from the x or xx
		// field and add 10 to z. Each case zeroes y.
		if (collision.gameObject.name == "GroundedUp") {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
		}
		if (collision.gameObject.name == "GroundedRight") {
			rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10); 
		}
		if (collision.gameObject.name == "GroundedLeft") {
			rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
		}
		if (collision.gameObject.name == "GroundedDown") {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30); 
		}
		if (collision.gameObject.name == "Kiblast(Clone)") {
			rigidbody.velocity = collision.transform.forward * 2;
		}
	
	}
	public void Ignore(){

	}
	public IEnumerator active(){
		yield return new WaitForSeconds (3);
		collider.enabled = true;
	}
	
	public IEnumerator Hit(){
		atacando = true;
		yield return new WaitForSeconds (5);
		atacando = false;

	}
	public IEnumerator andardirecaoplayer(){

		anadardirPlayer = true;
		yield return new WaitForSeconds (0.5f);
		anadardirPlayer = false;
	}
		public void OnDestroy(){

		}
		/// <summary>
		/// Nearly stops the enemy with attacks blocked for half a second, then restores speed 1.5
		/// and clears the flags after a zero wait.
		/// </summary>
		public IEnumerator LGpos(){
		moveSpeed = 0.1f;
		leghtchangeposition = true;
		podeatacar = true;
		yield return new WaitForSeconds (0.5f);
		moveSpeed = 1.5f;
		yield return new WaitForSeconds (0);
		leghtchangeposition = false;
		podeatacar = false;
		}
		
		/// <summary>
		/// Random.Range(0, 2) excludes 2, so rand is 0 or 1. With 0, MassiveAttack spawns after one
		/// second. With 1, the Kiblast spawns with its Rise pointing back at this enemy, and the
		/// enemy dashes.
		/// </summary>
		public IEnumerator KiBlast(){
		
			attackanim = true;
			olharplayer = true;
			rand = Random.Range (0, 2);
			 
			if (rand == 0) {

					yield return new WaitForSeconds (1);
					Instantiate (MassiveAttack, transform.position, transform.rotation);
					
			}
			if (rand == 1) {
					yield return new WaitForSeconds (1);
					// Of the three placements, only the final one, at target, remains.
					GameObject clone1 = Instantiate (Kiblast, target.transform.position, target.transform.rotation) as GameObject;
					Rise sc = (Rise)clone1.GetComponent (typeof(Rise));
					sc.target = gameObject.transform;
					clone1.transform.position = transform.position;
					clone1.transform.position = target.transform.position;
					// olharplayer is cleared in this same frame, so the dash stands until ball is
					// set a second later and Update rescales it.
					rigidbody.velocity = transform.forward * Dashvelocity;
				}
		

		olharplayer = false;
		yield return new WaitForSeconds (1);
		

		attackanim = false;
		moveSpeed = 1.5f;


		ball = true;


		
		}
		/// <summary>
		/// Depends on Update having refreshed enemiesmortos from PlayerPrefs earlier in the same
		/// frame.
		/// </summary>
		public void MenosVida(){
			enemiesmortos += 1;
			PlayerPrefs.SetInt ("inimigosmortos", enemiesmortos);
		}
}
