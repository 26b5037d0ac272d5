/*
 * Moves an enemy toward the object tagged "Player" through its Rigidbody, bounces it off named
 * boundary objects and removes it on a hit tagged PlayersAtaqueColisor. On death it spawns a
 * random coin prefab and adds one to a kill total in PlayerPrefs. On a trigger named
 * "AreaNinjasFisicos", it spawns a RiseAttack object whose Rise component targets this enemy.
 * Awake and Start handle the 3-second collider delay and the starting height. Update then applies
 * the flags and moveSpeed that collisions and coroutines set.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class enemi2 : MonoBehaviour
{
    /// <summary>
    /// Death happens only when this is exactly 0, which a collision tagged PlayersAtaqueColisor
    /// sets.
    /// </summary>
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
    public Vector3 ab = new Vector3();
    public Transform Player;
    public GameObject Playerr;
    public Transform myTransform;
    /// <summary>
    /// This lags a frame, because Update measures it before copying the new player position into
    /// destinationPosition.
    /// </summary>
    public float destinationDistance = 0.0f;
    public Vector3 destinationPosition = new Vector3();
    public float moveSpeed;
    public float x;
    public float xx;
    public float z;
    public Vector3 loc = new Vector3();
    public bool ataque;
    public bool attackanim;
    public bool ball;
    public bool anadardirPlayer;
    public GameObject[] EspCoinPrefabs;
    public GameObject RiseAttack;
    
    public virtual void Awake()
    {
        // Both flight clips share layer 1, and Update cross-fades between them by speed.
        animation["Nave_Voo"].layer = 1;
        animation["Nave_Voo_001"].layer = 1;
        Playerr = GameObject.FindGameObjectWithTag("Player");
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        // The collider stays off for 3 seconds until active() runs, so a new enemy ignores
        // collisions and triggers.
        collider.enabled = false;
        StartCoroutine(active());
    }
    
    public virtual void Start()
    {
        Vector3 position = transform.position;
        // The enemy sits 0.01 above the player's height, so steering toward the player stays close
        // to flat.
        position.y = Playerr.transform.position.y + 0.01f;
        transform.position = position;
        rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed;
    }
    
    public virtual void Update()
    {
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
        if (leghtchangeposition == true)
        {
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
            ball = false;
        }
        if (olharplayer)
        {
            rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
            ball = false;
        }
        // An attack pins the speed at 0.01 here and plays no clip. The enemy holds until a
        // coroutine sets 1.5.
        if (attackanim == true) moveSpeed = 0.01f;
        if (inimigovida == 0)
        {
            // The upper bound is excluded, so the index stays inside the array, which needs at
            // least one prefab.
            GameObject CoinPrefab = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
            Instantiate(CoinPrefab, transform.position, transform.rotation);
            MenosVida();
            Destroy(gameObject);
        }
        // At speeds from 1 to just under 1.5, neither clip is chosen and the current one keeps
        // playing.
        if (moveSpeed < 1) animation.CrossFade("Nave_Voo");
        if (moveSpeed >= 1.5) animation.CrossFade("Nave_Voo_001");
        z = rigidbody.velocity.z;
        if (ball)
        {
            // This rescales the current heading to moveSpeed, so a bounce velocity such as (vx, 0,
            // 30) only contributes its direction.
            rigidbody.velocity = rigidbody.velocity.normalized * moveSpeed * 1;
        }
        if (rigidbody.velocity == Vector3.zero) rigidbody.velocity = (destinationPosition - transform.position).normalized * moveSpeed * 1;
        // The clamp applies after this frame's rescale, so a collision can push one frame to 2.5
        // before it takes effect.
        if (moveSpeed > 1.5) moveSpeed = 1.5f;
        if (Player) loc = Player.transform.position;
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        // This restarts every frame within 20 units, keeping ataque true while close and for 1
        // second after leaving. At exactly 20, neither branch runs.
        if (destinationDistance < 20) StartCoroutine(atacar());
        if (destinationDistance > 20) animation.Stop();
        destinationPosition = loc;
        if (Player)
        {
            transform.rotation = Quaternion.LookRotation(rigidbody.velocity.normalized);
        }
    }
    
    public virtual IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1);
        ataque = false;
    }
    
    public virtual void OnTriggerEnter(Collider hit)
    {
        StartCoroutine(andardirecaoplayer());
        Ignore();
        // RiseAt needs this trigger name and podeatacar false. podeatacar is only true while LGpos
        // runs.
        if ((hit.name == "AreaNinjasFisicos") && !podeatacar) StartCoroutine(RiseAt());
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayersAtaqueColisor")
        {
            inimigovida = 0;
        }
        // Every collision, whatever the other object, sets ball and adds 1 to moveSpeed.
        ball = true;
        moveSpeed += 1;
        if (collision.gameObject.tag == "Atena") Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        if (collision.gameObject.tag == "Player")
        {
            ball = true;
            StartCoroutine(Hit());
        }
        // The Z bounces use a fixed 30 or -30, and the side bounces use the x or xx fields. Y is
        // zeroed in all four.
        if (collision.gameObject.name == "GroundedUp") rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, -30);
        if (collision.gameObject.name == "GroundedRight") rigidbody.velocity = new Vector3(x, 0, rigidbody.velocity.z + 10);
        if (collision.gameObject.name == "GroundedLeft") rigidbody.velocity = new Vector3(xx, 0, rigidbody.velocity.z + 10);
        if (collision.gameObject.name == "GroundedDown") rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, 30);
        if (collision.gameObject.name == "Kiblast(Clone)") rigidbody.velocity = collision.transform.forward * 2;
    }
    
    public virtual void Ignore()
    {
    }
    
    public virtual IEnumerator active()
    {
        yield return new WaitForSeconds(3);
        collider.enabled = true;
    }
    
    public virtual IEnumerator Hit()
    {
        atacando = true;
        yield return new WaitForSeconds(5);
        atacando = false;
    }
    
    public virtual IEnumerator andardirecaoplayer()
    {
        anadardirPlayer = true;
        yield return new WaitForSeconds(0.5f);
        anadardirPlayer = false;
    }
    
    public virtual void OnDestroy()
    {
    }
    
    public virtual IEnumerator LGpos()
    {
        moveSpeed = 0.1f;
        leghtchangeposition = true;
        podeatacar = true;
        yield return new WaitForSeconds(0.5f);
        moveSpeed = 1.5f;
        // A zero wait still lasts one frame, so speed 1.5 applies before the flags clear.
        yield return new WaitForSeconds(0);
        leghtchangeposition = false;
        podeatacar = false;
    }
    
    public virtual IEnumerator KiBlast()
    {
        attackanim = true;
        olharplayer = true;
        yield return new WaitForSeconds(1);
        GameObject clone = (GameObject)Instantiate(Kiblast, target.transform.position, target.transform.rotation);
        clone.transform.position = target.transform.position;
        clone.rigidbody.AddForce(clone.transform.forward * 100);
        olharplayer = false;
        yield return new WaitForSeconds(1);
        attackanim = false;
        moveSpeed = 1.5f;
        ball = true;
    }
    
    public virtual IEnumerator RiseAt()
    {
        attackanim = true;
        olharplayer = true;
        yield return new WaitForSeconds(0);
        GameObject clone = (GameObject)Instantiate(RiseAttack, transform.position, transform.rotation);
        // The RiseAttack prefab must carry Rise, because GetComponent returns null otherwise. The
        // spawned object gets this enemy's transform as its target.
        Rise sc = (Rise)clone.GetComponent(typeof(Rise));
        sc.target = gameObject.transform;
        clone.transform.position = transform.position;
        olharplayer = false;
        yield return new WaitForSeconds(1);
        // After this second, attackanim no longer pins the speed. The speed stays at 0.01, unless
        // a collision adds to it, until the final reset to 1.5.
        attackanim = false;
        yield return new WaitForSeconds(1);
        attackanim = false;
        moveSpeed = 1.5f;
        ball = true;
    }
    
    public virtual void MenosVida()
    {
        enemiesmortos = enemiesmortos + 1;
        // The total is kept under the same key that Update reads each frame.
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }
}
