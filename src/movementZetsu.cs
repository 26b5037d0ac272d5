/*
 * Drives an enemy that chases the player with rigidbody velocity, bounces off tagged walls and
 * dies when a player attack hits it. Each Update aims at the player's position from the previous
 * frame and rescales speed. Collision callbacks change speed and direction and start timed flag
 * coroutines. A kill goes through MenosVida, which drops a coin, spawns an explosion and adds one
 * to the kill count in PlayerPrefs, after which Update destroys the enemy.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movementZetsu : MonoBehaviour
{
    public bool podeatacar;

    /// <summary>
    /// Update reloads this from the saved "inimigosmortos" key every frame, so MenosVida adds one
    /// to the shared stored total rather than to a count for this enemy alone.
    /// </summary>
    public int enemiesmortos;

    public GameObject explosaoninja;

    public GameObject kunai;

    public GameObject AttackZetsu;

    public GameObject target;

    public bool atacando;

    public bool leghtchangeposition;

    public Vector3 ab;

    /// <summary>
    /// Zero means dead: the next Update destroys the object, so this must start
    /// nonzero in the inspector.
    /// </summary>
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

    /// <summary>
    /// Physics.IgnoreLayerCollision is global, so turning off layer 0 against layer 8 affects every
    /// object until Ignore turns it back on at the first trigger entry. The collider stays off for
    /// the first second, through active().
    /// </summary>
    public virtual void Awake()
    {
        Playerr = GameObject.FindGameObjectWithTag("Player");
        Physics.IgnoreLayerCollision(0, 8, true);
        GetComponent<Collider>().enabled = false;
        StartCoroutine(active());
    }

    public virtual void Start()
    {
        // Start runs before the first Update, so destinationPosition still holds its inspector
        // value here, not the player position.
        GetComponent<Rigidbody>().velocity = (destinationPosition - GetComponent<Transform>().position).normalized * moveSpeed;
    }

    public virtual void Update()
    {
        enemiesmortos = PlayerPrefs.GetInt("inimigosmortos");
        GetComponent<Transform>().rotation = Quaternion.LookRotation(GetComponent<Rigidbody>().velocity.normalized);
        // While LGpos runs, the enemy charges at three times moveSpeed toward the target, and ball
        // is cleared so the bounce rescale below stops.
        if (leghtchangeposition == true)
        {
            GetComponent<Rigidbody>().velocity = (destinationPosition - GetComponent<Transform>().position).normalized * moveSpeed * 3;
            ball = false;
        }
        if (inimigovida == 0)
        {
            // Destroy takes effect at the end of the frame, so the rest of this Update still runs.
            Destroy(gameObject);
        }
        Physics.IgnoreLayerCollision(10, 10, true);
        z = GetComponent<Rigidbody>().velocity.z;
        // This runs before the clamp below. With moveSpeed 1.5, a collision raises it to 2.5, so
        // this frame's speed is 2.5 * 3 = 7.5. The next frame it is clamped to 1.5 * 3 = 4.5.
        if (ball)
        {
            GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized * moveSpeed * 3;
        }
        if (moveSpeed > 1.5f)
        {
            moveSpeed = 1.5f;
        }
        Player = GameObject.FindGameObjectWithTag("Player").transform;
        loc = Player.transform.position;
        // destinationPosition is only refreshed after this check, so the distance is measured to
        // the player's position from the previous frame.
        destinationDistance = Vector3.Distance(destinationPosition, myTransform.position);
        if (destinationDistance < 20)
        {
            // A new coroutine starts every frame while in range, so ataque stays true until one
            // second after the enemy leaves the 20-unit range.
            StartCoroutine(atacar());
        }
        destinationPosition = loc;
    }

    public virtual IEnumerator atacar()
    {
        ataque = true;
        yield return new WaitForSeconds(1);
        ataque = false;
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        StartCoroutine(andardirecaoatena());
        Ignore();
        Debug.Log("PaSoU");
        if (hit.name == "AreaNinjasMoverProPlayer")
        {
            Debug.Log("Eu To na Area");
            StartCoroutine(LGpos());
        }
        if (hit.name == "AreaNinjasFisicos")
        {
            if (!podeatacar)
            {
                Debug.Log("Eu To na Area Menor");
                // Only spawned outside the LGpos window, because LGpos holds podeatacar true for
                // that half second.
                Instantiate(AttackZetsu, target.transform.position, target.transform.rotation);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PlayersAtaqueColisor")
        {
            inimigovida = 0;
            // A kill drops its coin from MenosVida here; the zero-life branch of the next Update
            // destroys the enemy.
            MenosVida();
        }
        Debug.Log("HITHIT");
        // Every collision sets ball and adds one to moveSpeed, so the next Update pushes the enemy
        // off in its new direction at three times the speed.
        ball = true;
        moveSpeed = moveSpeed + 1;
        if (collision.gameObject.tag == "Atena")
        {
            Debug.Log("MMMMMMMMMMMMMMMMMMMMMMMMMMAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAATTTTTTTTTTTTTTTTTTTTTTTTOOOOOOOOOOOOOOOOOOUuuuuuuuuuuuuuuu");
        }
        if (collision.gameObject.tag == "Player")
        {
            Debug.Log("HiTou");
            ball = true;
            StartCoroutine(Hit());
        }

        if (collision.gameObject.tag == "GroundedUp")
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, 0, -30);
            Debug.Log("U");
        }
        if (collision.gameObject.tag == "GroundedRight")
        {
            GetComponent<Rigidbody>().velocity = new Vector3(x, 0, GetComponent<Rigidbody>().velocity.z + 10);
            Debug.Log("R");
        }
        if (collision.gameObject.tag == "GroundedLeft")
        {
            GetComponent<Rigidbody>().velocity = new Vector3(xx, 0, GetComponent<Rigidbody>().velocity.z + 10);
            Debug.Log("L");
        }
        if (collision.gameObject.tag == "GroundedDown")
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, 0, 30);
            Debug.Log("D");
        }
    }

    public virtual void Ignore()
    {
        Physics.IgnoreLayerCollision(0, 8, false);
    }

    public virtual IEnumerator active()
    {
        yield return new WaitForSeconds(1);
        GetComponent<Collider>().enabled = true;
    }

    public virtual IEnumerator Hit()
    {
        atacando = true;
        yield return new WaitForSeconds(5);
        atacando = false;
    }

    public virtual IEnumerator andardirecaoatena()
    {
        andardirAtena = true;
        yield return new WaitForSeconds(0.5f);
        andardirAtena = false;
    }

    public virtual void OnDestroy()
    {
    }

    public virtual IEnumerator LGpos()
    {
        // For 0.5 s the charge moves at only 0.1 * 3 units/s. Then 3 is used for one Update and
        // clamped to 1.5 in that same Update.
        moveSpeed = 0.1f;
        leghtchangeposition = true;
        podeatacar = true;
        yield return new WaitForSeconds(0.5f);
        moveSpeed = 3;
        yield return new WaitForSeconds(0);
        leghtchangeposition = false;
        podeatacar = false;
    }

    public virtual void MenosVida()
    {
        GameObject prefab = EspCoinPrefabs[UnityEngine.Random.Range(0, EspCoinPrefabs.Length)];
        Instantiate(prefab, new Vector3(GetComponent<Transform>().position.x, 7, GetComponent<Transform>().position.z), Quaternion.identity);
        Instantiate(explosaoninja, new Vector3(GetComponent<Transform>().position.x, 5, GetComponent<Transform>().position.z), transform.rotation);
        enemiesmortos += 1;
        PlayerPrefs.SetInt("inimigosmortos", enemiesmortos);
    }
}
