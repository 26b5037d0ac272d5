/*
 * Drives a flying player character by reading either mouse and named buttons or on-screen touch
 * buttons and a virtual joystick, then turning them into rigidbody motion and timed attack
 * coroutines. Update owns the per-frame state: it clamps health and energy, fills the transform
 * gauge while charging, picks animations from the action flags and applies stick movement. Each
 * attack coroutine sets its action flag back to false when done, and several clear control and set
 * StopMoviment for their wind-up, which Update honours by zeroing velocity and skipping stick
 * movement. FixedUpdate and the level methods keep experience and level in PlayerPrefs, fed by a
 * kill count stored there, while collisions collect coins, hearts and power-ups.
 */
using System.Collections;
using UnityEngine;

public class Pikkon : MonoBehaviour
{
    /// <summary>
    /// Ring of the virtual joystick; its GUITexture pixelInset gives the stick's centre and radius
    /// in Update.
    /// </summary>
    public Transform Limite;
    /// <summary>
    /// Movable knob drawn inside Limite; its pixelInset is rewritten each frame to follow the
    /// pointer.
    /// </summary>
    public Transform Analogico;
    /// <summary>
    /// Touch buttons found in Start: Botao fires KiBlast, Botao2 ki expansion or Cannon, Botao3
    /// punch and hold-to-charge, Botao4 dash.
    /// </summary>
    public Transform Botao;
    public Transform Botao2;
    public Transform Botao3;
    public Transform Botao4;
    public GameObject Kiblast;
    /// <summary>
    /// Spawn point for projectiles and for the dash and punch hitboxes; only ki expansion spawns at
    /// the character itself.
    /// </summary>
    public GameObject targetkiblast;
    public float kiblastvelocity;
    /// <summary>
    /// Latest pointer or touch position in screen pixels, measured against PosLimite.
    /// </summary>
    public Vector2 PosClique;
    public Vector2 PosLimite; // posição do limite
    public Touch Toque;
    public float distancia;
    /// <summary>
    /// Half the ring's width in pixels; caps how far the knob may be drawn from the ring's corner.
    /// </summary>
    public float raio;
    /// <summary>
    /// Reset to false each frame and set only while the stick is dragged; while it stays false the
    /// knob snaps back and AcelAtual and RotAtual ease to zero.
    /// </summary>
    public bool tocouAnalogico;
    public float MaxAcel; // aceleração máxima
    public float AcelAtual; // aceleração atual
    public float MaxRot; // Rotação máxima
    public float RotAtual; // rotação atual
    public float rotspeed;
    public float a;
    public float b;
    public float distance;
    public GUITexture anlgc;
    public float radius = 5;
    public float maxDistance;
    public float dist;
    public Vector2 dirVector;
    public Rect pixelInset;
    public float normalMultiplier;
    public Vector3 destinationposition;
    public Transform ad;
    public Vector3 movement;
    public Vector3 aceeel;
    public bool investida;
    public bool kame;
    public float investidavelocity;
    public GameObject investidaat;
    public GameObject investieffect;

    public bool Dash;
    public float Dashvelocity;
    public GameObject Dashatk;
    public GameObject Dasheffect;
    /// <summary>
    /// Action energy from 0 to 100, refilled at 5 per second; attacks check a threshold before
    /// starting and subtract their cost later in their coroutine.
    /// </summary>
    public float energia;
    public bool soco;
    public GameObject socoatk;
    public float vida;
    /// <summary>
    /// Seconds every attack coroutine except Socoatk waits before spending energy.
    /// </summary>
    public float targetMode;
    /// <summary>
    /// False during charge, Cannon and ki expansion; while false the stick no longer sets velocity
    /// or rotation and touch buttons ignore new presses.
    /// </summary>
    public bool control;
    /// <summary>
    /// While true Update zeroes the rigidbody velocity every frame.
    /// </summary>
    public bool StopMoviment;
    public Color col;
    public bool transforme;
    /// <summary>
    /// Seconds left in the transformed state, counted down in Update from tcTime.
    /// </summary>
    public float transformcolldown;
    public float tcTime;
    public GameObject aura;
    public bool kiexp;
    public GameObject kiexpansionatk;
    public int coin;
    public AudioSource coinsound;
    public bool charge;


    public int inimigosmortos;
    /// <summary>
    /// Kill count already turned into experience; FixedUpdate compares the stored count against it.
    /// </summary>
    public int inimigosmortos1;

    public float levelExp;
    public float Level;
    public bool AtivarMove;
    public int touchcount;
    public GUITexture area;
    /// <summary>
    /// Chooses the mouse and named-button input path over the touch path in Update.
    /// </summary>
    public bool Mouse;
    public Vector3 vel;
    public Vector3 velocidadeVec;
    public float Velocidade;
    public GameObject chargeeffect;
    /// <summary>
    /// Spawned charge effect, found by its clone name so it can be destroyed on release.
    /// </summary>
    public GameObject cha;
    /// <summary>
    /// Set to 1 once the charge effect has been spawned so a held button spawns it only once; reset
    /// to 0 on release.
    /// </summary>
    public int aa;
    /// <summary>
    /// Transform gauge: fills at 10 per second only while charging with energia at 100, triggers
    /// Transformation at 100, and is also drained by attack costs.
    /// </summary>
    public float Tenergia;


    /// <summary>
    /// Writes the inspector health to PlayerPrefs, reloads coins, experience and level, and finds
    /// the on-screen controls by name before Update reads them. inimigosmortos1 takes the field's
    /// current value here, so if FixedUpdate then reads a higher stored kill count it grants one
    /// experience point and resyncs. control keeps its inspector value until the one-second wait
    /// ends.
    /// </summary>
    public IEnumerator Start()
    {

        energia = 100;
        PlayerPrefs.SetInt("VIDA", (int)vida);

        coin = PlayerPrefs.GetInt("Dinheiro");

        Physics.IgnoreLayerCollision(8, 10, true);
        Physics.IgnoreLayerCollision(10, 15, true);

        // Analog Set

        Limite = GameObject.Find("LimiteAnalogico").transform;
        Analogico = GameObject.Find("analogico").transform;
        Botao = GameObject.Find("Botao1").transform;
        Botao2 = GameObject.Find("Botao2").transform;
        Botao3 = GameObject.Find("Botao3").transform;
        Botao4 = GameObject.Find("Botao4").transform;
        area = GameObject.Find("AreaDeToque").guiTexture;

        levelExp = PlayerPrefs.GetInt("levelExpHan");
        Level = PlayerPrefs.GetInt("LevelHan");

        inimigosmortos1 = inimigosmortos;

        yield return new WaitForSeconds(1);

        control = true;

    }

    /// <summary>
    /// Puts idle on layer 1, flying on layer 2 and every attack and charge clip on layer 3; a
    /// higher layer overrides lower ones, so an attack started by CrossFade plays over flight or
    /// idle.
    /// </summary>
    public void Awake()
    {
        animation["voo_parado"].layer = 1;
        animation["voo"].layer = 2;
        animation["Kiblast"].layer = 3;
        animation["investida"].layer = 3;
        animation["kame"].layer = 3;
        animation["RiseAttack"].layer = 3;
        animation["TornadoFlare"].layer = 3;
        animation["Charge"].layer = 3;
    }

    /// <summary>
    /// Polls PlayerPrefs every physics step. Experience rises by one per step in which the stored
    /// kill count exceeds inimigosmortos1, however many kills were added: a jump from 4 to 7 gives
    /// one point, since LevelExpUp then sets inimigosmortos1 to 7. At 30 points LevelUp resets
    /// experience and adds a level, and the level is held at 100.
    /// </summary>
    public void FixedUpdate()
    {
        inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");

        levelExp = PlayerPrefs.GetInt("levelExpHan");
        Level = PlayerPrefs.GetInt("LevelHan");

        if (inimigosmortos > inimigosmortos1)
            LevelExpUp();

        if (levelExp >= 30)
            LevelUp();

        if (Level >= 100)
        {
            Level = 100;
            PlayerPrefs.SetInt("LevelHan", (int)Level);
        }

    }

    public void Update()
    {
        // Health is kept between 0 and 5; reaching 0 destroys the character in the same frame.
        if (vida <= 0)
            vida = 0;

        if (vida >= 5)
            vida = 5;

        if (vida == 0)
            Destroy(gameObject);


        // energia
        energia += (Time.deltaTime * 5);

        // The floor also absorbs costs larger than what remained, such as a 20-point dash started
        // at 12 energy.
        if (energia <= 0)
            energia = 0;

        if (Tenergia <= 0)
            Tenergia = 0;

        if (energia >= 100)
            energia = 100;


        // The gauge grows only while charging at full energy; charging adds another 5 per second
        // to energia below, so from 0 a charge fills energia in about 10 seconds and Tenergia in
        // another 10.
        if (energia == 100 && charge)
            Tenergia += (Time.deltaTime * 10);

        // Charging freezes the character and takes away control every frame until the button or
        // touch is released.
        if (charge)
        {
            control = false;
            StopMoviment = true;
        }

        if (Tenergia >= 100)
        {
            Transformation();
            Tenergia = 0;
        }
        // Animation
        if (transforme)
        {
            // When the timer runs out transforme is cleared, so Fire2 and Botao2 go back to ki
            // expansion instead of Cannon.
            if (transformcolldown >= 0)
                transformcolldown -= Time.deltaTime;
            if (transformcolldown <= 0)
            {
                transformcolldown = 0;
                transforme = false;
            }
        }

        // Idle plays only when stopped and not charging. The flags then pick their clips: kame
        // plays Kiblast, investida plays kame, kiexp plays TornadoFlare, soco plays investida at
        // double speed and Dash plays voo at double speed.
        if (rigidbody.velocity == Vector3.zero && charge == false)
            animation.CrossFade("voo_parado");
        if (kame)
            animation.CrossFade("Kiblast");
        if (investida)
            animation.CrossFade("kame");
        if (kiexp)
            animation.CrossFade("TornadoFlare");

        // The stick further down cannot undo this, because the charge and coroutines that set
        // StopMoviment also clear control or keep Dash true.
        if (StopMoviment == true)
            rigidbody.velocity = Vector3.zero;


        if (soco)
        {
            animation.CrossFade("investida");
            animation["investida"].speed = 2;
        }

        if (Dash)
        {
            animation.CrossFade("voo");
            animation["voo"].speed = 2;
        }

        if (charge)
        {
            energia += (Time.deltaTime * 5);
            animation.CrossFade("Charge");
        }

        // Shared by both input paths; they stay zero unless a drag is processed this frame.
        Vector2 vectormod = new Vector2();
        Vector2 vector = new Vector2();
        Rect inset;

        // Atks

        if (Mouse)
        {


            // On the press frame soco becomes true, so the hold check below fails; once Socoatk
            // clears soco 0.5 s later, a still-held Fire1 starts charging.
            if (Input.GetButtonDown("Fire1") && !soco)
            {
                soco = true;
                StartCoroutine("Socoatk");
            }

            if (Input.GetButton("Fire1") && !soco)
            {
                if (aa < 1)
                {
                    Instantiate(chargeeffect, transform.position, transform.rotation);
                    aa = 1;
                }

                cha = GameObject.Find("Charge(Clone)");

                charge = true;
            }
            else if (charge)
            {
                // Releasing Fire1 ends the charge, removes its effect and hands movement back.
                charge = false;
                if (cha != null)
                    Destroy(cha.gameObject);
                aa = 0;
                control = true;
                StopMoviment = false;
            }

            // A dash needs more than 10 energy but costs 20, and another cannot start until
            // Investidaatk clears Dash.
            if (Input.GetButtonDown("Investida") && (energia > 10) && !Dash)
            {
                Dash = true;
                StartCoroutine("Investidaatk");
            }

            // Fire2 picks the attack by state, ki expansion normally and Cannon while transformed;
            // both need more than 50 energy.
            if (Input.GetButtonDown("Fire2") && (energia > 50))
            {
                if (!transforme)
                {
                    kiexp = true;
                    StartCoroutine("kiexpansion");
                }
                else
                {
                    investida = true;
                    StartCoroutine("Cannon");
                }
            }

            // KiBlast needs more than 15 energy and does not touch control, so it can be fired
            // while moving.
            if (Input.GetButtonDown("Fire3") && (energia > 15))
            {
                kame = true;
                StartCoroutine("KiBlast");
            }

            // Analogic Control
            ad = (Transform)GetComponent(typeof(Transform));
            pixelInset = Analogico.guiTexture.pixelInset;
            tocouAnalogico = false;

            // PosLimite treats the ring's inset as measured from the screen centre. Example: on an
            // 800 by 480 screen with inset x -300, y -200 and size 100 by 100, the centre is (150,
            // 90) and raio is 50.
            PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.x + Limite.guiTexture.pixelInset.width / 2;
            PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.y + Limite.guiTexture.pixelInset.height / 2;
            raio = Limite.guiTexture.pixelInset.width / 2;

            // Dragging is ignored during a dash so the velocity set by Investidaatk is not
            // overwritten.
            if (Input.GetMouseButton(0) && !Dash)
            {
                animation.CrossFade("voo");
                Vector2 getMouse = Input.mousePosition;
                tocouAnalogico = true;
                PosClique = Input.mousePosition;
                //writes clicks location
                distancia = Vector2.Distance(PosClique, PosLimite);
                //calculates distance from virtual joystick to toch

                a = (Limite.guiTexture.pixelInset.width / 2);
                b = (Limite.guiTexture.pixelInset.height / 2);
                //size of it

                inset = Analogico.guiTexture.pixelInset;
                // The knob inset is placed so its offset from the ring's inset equals the
                // pointer's offset from the ring's centre; in the example a click at (170, 100)
                // gives inset (-280, -190) and an offset of (20, 10).
                inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
                Analogico.guiTexture.pixelInset = inset;
                inset = Analogico.guiTexture.pixelInset;
                inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
                Analogico.guiTexture.pixelInset = inset;
                //make analogico's power coordinates relative to screen as limite is locates

                vectormod = new Vector2();
                vectormod = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                //offset of analogico from limite
                vectormod = Vector2.ClampMagnitude(vectormod, raio);
                //make it not higher than raio variable

                vector = new Vector2();
                vector = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                // This copy is clamped to raio over the screen width, 50 / 800 = 0.0625 in the
                // example, so almost any drag saturates it: (20, 10) becomes about (0.056, 0.028).
                // Velocity thus follows the drag direction at a nearly fixed speed of Velocidade
                // times that limit.
                vector = Vector2.ClampMagnitude(vector, raio / Screen.width);

                inset = Analogico.guiTexture.pixelInset;
                // The knob is redrawn at the clamped offset so it stays within raio of the ring's
                // corner.
                inset.position = vectormod + Limite.guiTexture.pixelInset.position;
                Analogico.guiTexture.pixelInset = inset;

                // Lerp by Time.deltaTime eases toward the Move and Rot targets instead of jumping;
                // an offset of 10 over a half-height of 50 targets 0.2 times MaxAcel.
                AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
                RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
                //writes speed by calling functions
            }
            if (!tocouAnalogico)
            {
                // Without a drag this frame the knob returns to the ring's corner and both values
                // ease toward zero.
                inset = Analogico.guiTexture.pixelInset;
                inset.x = Limite.guiTexture.pixelInset.position.x;
                Analogico.guiTexture.pixelInset = inset;
                inset = Analogico.guiTexture.pixelInset;
                inset.y = Limite.guiTexture.pixelInset.position.y;
                Analogico.guiTexture.pixelInset = inset;
                //sets analogico at limite's place again

                AcelAtual = Mathf.Lerp(AcelAtual, (0), Time.deltaTime);

                RotAtual = Mathf.Lerp(RotAtual, (0), Time.deltaTime);
            }
            else if (control)
            {

                // When a component is exactly 0 both tests pass and the second wins, giving
                // -Velocidade on that axis.
                if (vectormod.x >= 0)
                    velocidadeVec.x = Velocidade * 1;

                if (vectormod.x <= 0)
                    velocidadeVec.x = Velocidade * -1;

                if (vectormod.y >= 0)
                    velocidadeVec.y = Velocidade * 1;

                if (vectormod.y <= 0)
                    velocidadeVec.y = Velocidade * -1;

                // Stick x drives world x and stick y drives world z; the body then turns toward
                // its velocity at a rate set by rotspeed.
                transform.rigidbody.velocity = new Vector3(vector.x * Velocidade, 0, vector.y * Velocidade);
                vel = new Vector3(vectormod.x, 0, vectormod.y);
                Vector3 target = new Vector3(transform.position.x, 0, transform.position.z);
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed);
            }
        }
        else
        {

            // The nested loops test each pair of the outer touch and touch i, and every button
            // needs both over it; with one touch both refer to the same touch and a press fires
            // once.
            foreach (Touch touch in Input.touches)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {

                    GUITexture btn1 = Botao.GetComponent<GUITexture>();
                    if (btn1.HitTest(Input.GetTouch(i).position))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began && btn1.HitTest(touch.position) && (energia > 15) && control == true)
                        {
                            kame = true;
                            StartCoroutine("KiBlast");
                        }
                    }

                    GUITexture btn3 = Botao3.GetComponent<GUITexture>();
                    if (btn3.HitTest(Input.GetTouch(i).position))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began && btn3.HitTest(touch.position) && !soco && control == true)
                        {
                            soco = true;
                            StartCoroutine("Socoatk");
                        }
                    }

                    // Because of the charge term, while charging any touch that ends or is
                    // cancelled stops the charge, even one that was never on Botao3.
                    if (btn3.HitTest(Input.GetTouch(i).position) || charge)
                    {
                        // Holding a finger still on Botao3 starts charging once the punch from the
                        // same press has finished, as the Fire1 hold does.
                        if (Input.GetTouch(i).phase == TouchPhase.Stationary && btn3.HitTest(touch.position))
                        {
                            if (!soco && control == true)
                            {
                                if (aa < 1)
                                {
                                    Instantiate(chargeeffect, transform.position, transform.rotation);
                                    aa = 1;
                                }

                                cha = GameObject.Find("Charge(Clone)");

                                charge = true;
                            }
                        }
                        else if (charge && (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled))
                        {
                            charge = false;
                            if (cha != null)
                                Destroy(cha.gameObject);
                            aa = 0;
                            control = true;
                            StopMoviment = false;

                        }
                    }
                    GUITexture btn4 = Botao4.GetComponent<GUITexture>();
                    if (btn4.HitTest(Input.GetTouch(i).position))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began && btn4.HitTest(touch.position) && (energia > 15) && Dash == false && control == true)
                        {
                            Dash = true;
                            StartCoroutine("Investidaatk");
                        }
                    }

                    GUITexture btn2 = Botao2.GetComponent<GUITexture>();
                    if (btn2.HitTest(Input.GetTouch(i).position))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began && btn2.HitTest(touch.position) && (energia > 50) && control == true)
                        {
                            if (!transforme)
                            {
                                kiexp = true;
                                StartCoroutine("kiexpansion");
                            }
                            else
                            {
                                investida = true;
                                StartCoroutine("Cannon");
                            }
                        }
                    }

                }
            }

            // Analogic Control
            ad = (Transform)GetComponent(typeof(Transform));
            pixelInset = Analogico.guiTexture.pixelInset;
            tocouAnalogico = false;

            PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.x + Limite.guiTexture.pixelInset.width / 2;
            PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.y + Limite.guiTexture.pixelInset.height / 2;
            raio = Limite.guiTexture.pixelInset.width / 2;

            foreach (Touch touch in Input.touches)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    // A drag counts only while mouse button 0 reads as held and touch i lies
                    // inside AreaDeToque; with several touches in the area the last one processed
                    // sets the stick.
                    if (Input.GetMouseButton(0))
                    {
                        if (area.HitTest(Input.GetTouch(i).position) && !Dash)
                        {
                            animation.CrossFade("voo");

                            Vector2 getMouse = Input.GetTouch(i).position;
                            tocouAnalogico = true;
                            PosClique = Input.GetTouch(i).position;
                            //writes clicks location
                            distancia = Vector2.Distance(PosClique, PosLimite);
                            //calculates distance from virtual joystick to toch

                            a = (Limite.guiTexture.pixelInset.width / 2);
                            b = (Limite.guiTexture.pixelInset.height / 2);
                            //size of it

                            inset = Analogico.guiTexture.pixelInset;
                            inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
                            Analogico.guiTexture.pixelInset = inset;
                            inset = Analogico.guiTexture.pixelInset;
                            inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
                            Analogico.guiTexture.pixelInset = inset;
                            //make analogico's power coordinates relative to screen as limite is locates

                            vectormod = new Vector2();
                            vectormod = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                            //offset of analogico from limite
                            vectormod = Vector2.ClampMagnitude(vectormod, raio);
                            //make it not higher than raio variable

                            vector = new Vector2();
                            vector = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                            vector = Vector2.ClampMagnitude(vector, raio / Screen.width);

                            inset = Analogico.guiTexture.pixelInset;
                            inset.position = vectormod + Limite.guiTexture.pixelInset.position;
                            Analogico.guiTexture.pixelInset = inset;

                            AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
                            RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
                            //writes speed by calling functions


                        }
                    }
                }
            }
                // Same release and movement rules as the mouse path.
                if (!tocouAnalogico)
                {
                    inset = Analogico.guiTexture.pixelInset;
                    inset.x = Limite.guiTexture.pixelInset.position.x;
                    Analogico.guiTexture.pixelInset = inset;
                    inset = Analogico.guiTexture.pixelInset;
                    inset.y = Limite.guiTexture.pixelInset.position.y;
                    Analogico.guiTexture.pixelInset = inset;
                    //sets analogico at limite's place again

                    AcelAtual = Mathf.Lerp(AcelAtual, (0), Time.deltaTime);

                    RotAtual = Mathf.Lerp(RotAtual, (0), Time.deltaTime);
                }

                else if (control)
                {
                    if (vectormod.x >= 0)
                        velocidadeVec.x = Velocidade * 1;
                    if (vectormod.x <= 0)
                        velocidadeVec.x = Velocidade * -1;
                    if (vectormod.y >= 0)
                        velocidadeVec.y = Velocidade * 1;
                    if (vectormod.y <= 0)
                        velocidadeVec.y = Velocidade * -1;
                    transform.rigidbody.velocity = new Vector3(vector.x * Velocidade, 0, vector.y * Velocidade);
                    vel = new Vector3(vectormod.x, 0, vectormod.y);
                    Vector3 target = new Vector3(transform.position.x, 0, transform.position.z);
                    transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed);
                }
        }
    }

    /// <summary>
    /// Linear and unclamped: a pointer beyond the ring's edge gives more than MaxAcel and one below
    /// the centre a negative value. Example: PosMy 140, PosAy 90, TamA 50 returns exactly MaxAcel.
    /// </summary>
    public float Move(float PosMy, float PosAy, float TamA)
    {

        float accel;
        accel = ((PosMy - PosAy) / TamA) * MaxAcel;
        return accel;
    }

    /// <summary>
    /// Same mapping on the horizontal axis scaled by MaxRot; a pointer left of centre returns a
    /// negative value.
    /// </summary>
    public float Rot(float PosMx, float PosAx, float TamA)
    {
        float rot;
        rot = ((PosMx - PosAx) / TamA) * MaxRot;
        return rot;
    }

    /// <summary>
    /// Pulls endPoint back onto the circle of radius maxDistance around midPoint when it lies
    /// outside, keeping its direction, and otherwise returns it unchanged. Example: midPoint (0,
    /// 0), endPoint (6, 8), maxDistance 5 gives distance 10, direction (0.6, 0.8) and result (3,
    /// 4). dist is updated on every call, dirVector only when clamping.
    /// </summary>
    public Vector2 GetConstrainedPosition(Vector2 midPoint, Vector2 endPoint)
    {
        dist = Vector2.Distance(midPoint, endPoint);
        if (Vector2.Distance(midPoint, endPoint) > maxDistance)
        {
            dirVector = endPoint - midPoint;
            dirVector.Normalize();
            return (dirVector * maxDistance) + midPoint;
        }
        return endPoint;
    }



    // colisions

    public void OnCollisionEnter(Collision collision)
    {

        // Normalizing keeps the direction but cuts speed to 1, so touching an enemy or a pickup
        // slows the character sharply; a zero velocity stays zero.
        if (collision.gameObject.tag == "Enemy")
        {
            rigidbody.velocity = rigidbody.velocity.normalized;
        }


        // Pickups are recognised by their clone names; the power-up transforms only when not
        // already transformed, so it does not restart the timer, and is destroyed either way.
        if (collision.gameObject.name == "PowerUp(Clone)")
        {
            rigidbody.velocity = rigidbody.velocity.normalized;
            if (!transforme)
            {
                Transformation();
                transforme = true;
            }
            Destroy(collision.gameObject);
        }

        // Each coin adds one and is saved at once under Dinheiro, the key Start reads back.
        if (collision.gameObject.name == "Coin(Clone)")
        {
            coinsound.Play();
            coin += 1;
            PlayerPrefs.SetInt("Dinheiro", coin);
            PlayerPrefs.SetInt("Dinheiro", coin);
            PlayerPrefs.SetInt("Dinheiro", coin);
            rigidbody.velocity = rigidbody.velocity.normalized;
            Destroy(collision.gameObject);
        }

        if (collision.gameObject.name == "HeartObj(Clone)")
        {
            coinsound.Play();
            // Health is raised and saved here; Update applies the upper limit of 5 on its next
            // run.
            vida += 1;
            PlayerPrefs.SetInt("VIDA", (int)vida);
            rigidbody.velocity = rigidbody.velocity.normalized;
            Destroy(collision.gameObject);
        }


    }


    // outras coisas

    public IEnumerator Investidaatk()
    {

        yield return new WaitForSeconds(targetMode);

        energia -= 20;

        if (Tenergia > 0)
            Tenergia -= 20;

        Instantiate(Dasheffect, targetkiblast.transform.position, transform.rotation);
        Instantiate(Dashatk, targetkiblast.transform.position, transform.rotation);

        // This velocity holds because Update skips stick input while Dash is true.
        rigidbody.velocity = transform.forward * Dashvelocity;

        // Do Brake
        yield return new WaitForSeconds(.15f);

        StopMoviment = true;

        yield return new WaitForSeconds(.15f);

        StopMoviment = false;

        Dash = false;

    }

    /// <summary>
    /// Started only while transformed. After targetMode it freezes the character and removes
    /// control, spends 60 energy, fires investieffect forward at kiblastvelocity after a one-second
    /// wind-up, and returns control 0.3 s after clearing investida.
    /// </summary>
    public IEnumerator Cannon()
    {
        yield return new WaitForSeconds(targetMode);

        control = false;

        StopMoviment = true;


        energia -= 60;

        if (Tenergia > 0)
            Tenergia -= 60;

        yield return new WaitForSeconds(1);

        GameObject kb = (GameObject)Instantiate(investieffect, targetkiblast.transform.position, transform.rotation);
        kb.rigidbody.velocity = transform.forward * kiblastvelocity;


        investida = false;


        yield return new WaitForSeconds(.3f);
        control = true;
        StopMoviment = false;
    }

    /// <summary>
    /// Spends 15 energy after targetMode, waits one second, then fires the Kiblast prefab forward
    /// from targetkiblast at kiblastvelocity; kame stays true, so its clip keeps being requested,
    /// until the shot is fired.
    /// </summary>
    public IEnumerator KiBlast()
    {
        yield return new WaitForSeconds(targetMode);

        energia -= 15;

        if (Tenergia > 0)
            Tenergia -= 15;

        yield return new WaitForSeconds(1);

        GameObject kb = (GameObject)Instantiate(this.Kiblast, targetkiblast.transform.position, transform.rotation);
        kb.rigidbody.velocity = transform.forward * kiblastvelocity;

        kame = false;
    }


    /// <summary>
    /// Unlike the other attacks it locks movement before the targetMode wait. It spends 50, spawns
    /// its attack at the character's own position after 0.5 s, keeps kiexp set one more second and
    /// returns control 0.3 s later.
    /// </summary>
    public IEnumerator kiexpansion()
    {

        control = false;

        StopMoviment = true;
        yield return new WaitForSeconds(targetMode);
        energia -= 50;

        if (Tenergia > 0)
            Tenergia -= 50;


        yield return new WaitForSeconds(.5f);

        GameObject kb = (GameObject)Instantiate(kiexpansionatk, transform.position, transform.rotation);

        yield return new WaitForSeconds(1);
        kiexp = false;

        yield return new WaitForSeconds(.3f);

        control = true;
        StopMoviment = false;
    }


    /// <summary>
    /// Spawns the punch hitbox at targetkiblast after 0.5 s; clearing soco stops its clip being
    /// requested and lets a held button start charging.
    /// </summary>
    public IEnumerator Socoatk()
    {

        yield return new WaitForSeconds(.5f);


        GameObject sc = (GameObject)Instantiate(socoatk, targetkiblast.transform.position, transform.rotation);

        soco = false;
    }

    /// <summary>
    /// Restarts the transformed timer at tcTime and spawns the aura; while transforme is true the
    /// special button fires Cannon instead of ki expansion. Reached from a full Tenergia gauge or a
    /// power-up.
    /// </summary>
    public void Transformation()
    {

        transformcolldown = tcTime;
        Instantiate(aura, transform.position, transform.rotation);
        transforme = true;
    }


    // Level

    public void LevelExpUp()
    {
        levelExp += 1;
        PlayerPrefs.SetInt("levelExpHan", (int)levelExp);
        inimigosmortos1 = inimigosmortos;
    }

    /// <summary>
    /// levelExp is set to 0 rather than reduced by 30, so points above the threshold are not
    /// carried into the next level.
    /// </summary>
    public void LevelUp()
    {
        levelExp = 0;
        PlayerPrefs.SetInt("levelExpHan", (int)levelExp);
        Level += 1;
        PlayerPrefs.SetInt("LevelHan", (int)Level);
    }

    /// <summary>
    /// Removes one health point and saves it; at 0 Update destroys the character on its next run.
    /// </summary>
    public void VidaA()
    {
        vida -= 1;
        PlayerPrefs.SetInt("VIDA", (int)vida);
    }
}
