/*
 * Controls the player's flying hero with an on-screen joystick, made of a knob texture (Analogico)
 * kept inside a ring texture (Limite), plus three touch buttons. Each Update picks animations from
 * flags, reads the touches, moves the knob to the finger, clamps it to the ring's radius, and sets
 * rigidbody velocity from the knob's offset. The attack buttons and the Fire2/Fire3 inputs set an
 * animation flag and start a coroutine. After one second the coroutine spawns a blast or sets a
 * dash velocity, then clears the flag. Releasing the joystick snaps the knob back to the ring, and
 * the hero keeps its last velocity.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class movementacao : MonoBehaviour
{
    public Transform Limite;

    public Transform Analogico;

    public Transform Botao;

    public Transform Botao2;

    public Transform Botao3;

    public GameObject Kiblast;

    public GameObject targetkiblast;

    public float kiblastvelocity;

    public Vector2 PosClique;

    public Vector2 PosLimite;

    /// <summary>
    /// The GUITexture insets below are offsets from the screen centre, which is why Update adds
    /// Screen.width / 2 and Screen.height / 2 to get pixel positions.
    /// </summary>
    public Touch Toque;

    public float distancia;

    public float raio;

    public bool tocouAnalogico;

    public float MaxAcel;

    public float AcelAtual;

    public float MaxRot;

    public float RotAtual;

    public float rotspeed;

    public float a;

    public float b;

    public float distance;
    public GUITexture anlgc;

    public float radius;

    public float maxDistance;

    public float dist;

    public Vector2 dirVector;

    public Rect pixelInset;

    public float normalMultiplier;

    public Vector3 destinationposition;

    public Transform ad;

    public Vector3 movement;

    public Vector3 aceeel;

    public bool AtivarMove;

    public int touchcount;
    public GUITexture area;

    public bool kiblastanimation;

    public bool investida;

    public bool kame;

    public float investidavelocity;

    public float kamevelocity;

    public movementacao()
    {
        radius = 5f;
    }

    public virtual void Awake()
    {
        // Each named clip must exist on the Animation component. The attack clips share layer 3,
        // so they play over both flight layers while their flags are set.
        GetComponent<Animation>()["voo_parado"].layer = 1;
        GetComponent<Animation>()["voo"].layer = 2;
        GetComponent<Animation>()["Kiblast"].layer = 3;
        GetComponent<Animation>()["investida"].layer = 3;
        GetComponent<Animation>()["kame"].layer = 3;
    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

        // With no fingers down the idle clip fades in. A flag set below can still override it on a
        // higher layer.
        if (Input.touchCount == 0)
        {
            touchcount = 0;
            AtivarMove = false;
            GetComponent<Animation>().CrossFade("voo_parado");
        }

        if (kiblastanimation)
        {
            GetComponent<Animation>().CrossFade("Kiblast");
        }
        if (investida)
        {
            GetComponent<Animation>().CrossFade("investida");
        }
        if (kame)
        {
            GetComponent<Animation>().CrossFade("kame");
        }

        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();

        if (Input.GetButtonDown("Fire2"))
        {
            investida = true;
            StartCoroutine(Investidaatk());
        }
        if (Input.GetButtonDown("Fire3"))
        {
            kame = true;
            StartCoroutine(Kame());
        }

        ad = (Transform)GetComponent(typeof(Transform));
        pixelInset = Analogico.guiTexture.pixelInset;

        // Cleared every frame, so the knob stays active only while a finger on the area is seen in
        // this same frame.
        tocouAnalogico = false;

        // Example: on an 800-pixel-wide screen, a ring inset at x = -300 with width 100 has its
        // centre at 400 - 300 + 50 = 150, and raio is 50.
        PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
        PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;

        raio = Limite.guiTexture.pixelInset.width / 2;

        Vector2 delta = new Vector2();
        // Each touch is checked against every touch index, so a button fires only if touch i has
        // just begun and the outer touch also lies on that button.
        foreach (Touch touch in Input.touches)
        {
            int i = 0;
            while (i < Input.touchCount)
            {
                if (Botao.guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    AtivarMove = false;
                    if (Input.GetTouch(i).phase == TouchPhase.Began && Botao.guiTexture.HitTest(touch.position))
                    {
                        kiblastanimation = true;
                        StartCoroutine(KiBlast());
                    }
                }
                if (Botao2.guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    AtivarMove = false;
                    if (Input.GetTouch(i).phase == TouchPhase.Began && Botao2.guiTexture.HitTest(touch.position))
                    {
                        kiblastanimation = true;
                        StartCoroutine(KiBlast());
                    }
                }
                if (Botao3.guiTexture.HitTest(Input.GetTouch(i).position))
                {
                    AtivarMove = false;
                    if (Input.GetTouch(i).phase == TouchPhase.Began && Botao3.guiTexture.HitTest(touch.position))
                    {
                        kiblastanimation = true;
                        StartCoroutine(KiBlast());
                    }
                }
                if (Input.touchCount > 0)
                {
                    GetComponent<Animation>().CrossFade("voo");
                    touchcount = i;
                    if (area.guiTexture.HitTest(Input.GetTouch(touchcount).position))
                    {
                        AtivarMove = true;
                        if (AtivarMove)
                        {
                            PosClique = Input.GetTouch(touchcount).position;
                        }
                        if (Input.GetTouch(touchcount).phase == TouchPhase.Began && Analogico.guiTexture.HitTest(touch.position))
                        {
                            tocouAnalogico = true;
                        }
                        if (tocouAnalogico)
                        {
                            AtivarMove = true;
                        }
                        if (AtivarMove)
                        {
                            tocouAnalogico = true;
                        }
                        PosClique = Input.GetTouch(touchcount).position;
                        distancia = Vector2.Distance(PosClique, PosLimite);
                        a = Limite.guiTexture.pixelInset.width / 2;
                        b = Limite.guiTexture.pixelInset.height / 2;
                        // This puts the knob's inset at the finger minus the screen centre minus
                        // the ring's half width. The knob is centred on the finger only if it is
                        // the same width as the ring.
                        Rect inset = Analogico.guiTexture.pixelInset;
                        inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
                        Analogico.guiTexture.pixelInset = inset;
                        inset = Analogico.guiTexture.pixelInset;
                        inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
                        Analogico.guiTexture.pixelInset = inset;
                        delta = new Vector2();
                        delta = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                        // Continuing the example, a finger at x = 250 gives an inset of -200 and a
                        // delta of 100 from the ring at -300. That is clamped to raio 50, so the
                        // knob rests on the ring's edge.
                        delta = Vector2.ClampMagnitude(delta, raio);
                        Vector2 pos = delta + Limite.guiTexture.pixelInset.position;
                        inset = Analogico.guiTexture.pixelInset;
                        inset.position = pos;
                        Analogico.guiTexture.pixelInset = inset;
                        Debug.Log(PosLimite);
                        Debug.Log(PosClique);
                        // Move and Rot scale the finger's offset from the ring centre by the half
                        // size of the ring. Lerp with Time.deltaTime then eases the stored values
                        // toward that target over several frames.
                        AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
                        RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
                    }
                }
                i++;
            }
        }
        if (tocouAnalogico)
        {
        }
        else
        {
            // With no joystick touch, the knob snaps back to the ring's inset and the eased values
            // decay toward zero.
            float PosXAnalogico = Limite.guiTexture.pixelInset.position.x;
            Rect inset = Analogico.guiTexture.pixelInset;
            inset.x = PosXAnalogico;
            Analogico.guiTexture.pixelInset = inset;
            float PosYAnalogico = Limite.guiTexture.pixelInset.position.y;
            inset = Analogico.guiTexture.pixelInset;
            inset.y = PosYAnalogico;
            Analogico.guiTexture.pixelInset = inset;
            AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
            RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
        }

        // The early return leaves the rigidbody's velocity untouched, so the hero keeps moving
        // after the finger lifts.
        if (!tocouAnalogico)
            return;
        {
            // delta keeps the last clamped offset computed in the loop. With raio 50 the top speed
            // is 50 * 0.05 = 2.5 units/s on each axis, and this also overwrites any dash velocity
            // while the joystick is held.
            GetComponent<Transform>().rigidbody.velocity = new Vector3(delta.x * 0.05f, 0, delta.y * 0.05f);
            GetComponent<Transform>().rotation = Quaternion.Lerp(GetComponent<Transform>().rotation, Quaternion.LookRotation(GetComponent<Rigidbody>().velocity), Time.deltaTime * rotspeed);
        }
    }

    public virtual float Move(float PosMy, float PosAy, float TamA)
    {
        float c;
        // Example: a finger 25 pixels above the centre of a ring with half height 50 gives 0.5 *
        // MaxAcel. A finger outside the ring can exceed MaxAcel, because the offset is not
        // clamped.
        c = ((PosMy - PosAy) / TamA) * MaxAcel;
        return c;
    }

    public virtual float Rot(float PosMx, float PosAx, float TamA)
    {
        float c;
        c = ((PosMx - PosAx) / TamA) * MaxRot;
        return c;
    }

    /// <summary>
    /// Example: midPoint (0,0), endPoint (10,0) and maxDistance 4 give (4,0). Inside maxDistance
    /// the result is endPoint itself.
    /// </summary>
    public virtual Vector2 GetConstrainedPosition(Vector2 midPoint, Vector2 endPoint)
    {
        dist = Vector2.Distance(midPoint, endPoint);
        Vector2 pos;
        if (Vector2.Distance(midPoint, endPoint) > maxDistance)
        {
            dirVector = endPoint - midPoint;
            dirVector.Normalize();
            pos = ((dirVector * maxDistance) + midPoint);
        }
        else
        {
            pos = endPoint;
        }
        return pos;
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Unity appends "(Clone)" to instantiated copies, so this matches spawned instances of an
        // object named Kilbast. The hero is pushed along that object's forward at 2 units/s.
        if (collision.gameObject.name == "Kilbast(Clone)")
        {
            GetComponent<Rigidbody>().velocity = collision.transform.forward*2;
            Debug.Log("aaaahhh");
        }
    }
    public virtual IEnumerator KiBlast()
    {
        yield return new WaitForSeconds(1);
        // The blast is spawned one second after the press, using the hero's facing at that moment,
        // not at the time of the tap.
        GameObject kb = (GameObject)Instantiate(this.Kiblast, targetkiblast.transform.position, transform.rotation);
        kb.rigidbody.velocity = transform.forward * kiblastvelocity;
        kiblastanimation = false;
    }
    public virtual IEnumerator Investidaatk()
    {
        yield return new WaitForSeconds(1);
        // The dash sets velocity once. The joystick branch in Update replaces it on any frame with
        // a touch on the area.
        GetComponent<Rigidbody>().velocity = transform.forward * investidavelocity;
        investida = false;
    }
    public virtual IEnumerator Kame()
    {
        yield return new WaitForSeconds(1);
        // Spawns the same Kiblast prefab and speed as KiBlast. Only the animation flag differs.
        GameObject kb = (GameObject)Instantiate(this.Kiblast, targetkiblast.transform.position, transform.rotation);
        kb.rigidbody.velocity = transform.forward * kiblastvelocity;
        kame = false;
    }
}
