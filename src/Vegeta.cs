/*
 * Controls a player character in Unity. Each frame, Update reads either mouse and buttons (when
 * Mouse is true) or touches on on-screen GUITexture buttons. It starts attack coroutines that
 * spend energia, and it drags a virtual stick knob whose offset from its base sets the rigidbody
 * velocity and facing. FixedUpdate polls PlayerPrefs for a kill count and turns increases into
 * experience and levels, and collisions collect power-ups, coins and hearts. Each attack flag
 * (soco, Dash, kame, kiexp, investida, charge) is set before its coroutine starts and cleared by
 * it, which blocks repeats and picks animations, while control and StopMoviment are shared by the
 * coroutines and the charge logic.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Vegeta : MonoBehaviour
{
    public Transform Limite;
    public Transform Analogico;
	public Transform Botao;
	public Transform Botao2;
	public Transform Botao3;
	public Transform Botao4;
	public GameObject Kiblast;
    public GameObject targetkiblast;
	public float kiblastvelocity = 0f;
	public float Spvelocity = 0f;
	public Vector2 PosClique;
    /// <summary>
    /// Screen-pixel centre of the stick base, rebuilt every frame from the base's pixelInset on the
    /// basis that the inset is measured from the screen centre.
    /// </summary>
    public Vector2 PosLimite;
    public Touch Toque;
    public float distancia;
    /// <summary>
    /// Half the base width: the farthest, in inset pixels, that the knob may be drawn from the
    /// base.
    /// </summary>
    public float raio;
    public bool tocouAnalogico;
	public float MaxAcel = 0f;
	public float AcelAtual = 0f;
	public float MaxRot = 0f;
	public float RotAtual = 0f;
	public float rotspeed = 0f;
	public float a = 0f;
	public float b = 0f;
	public float distance = 0f;
	public GUITexture anlgc;
	public float radius = 5f;
	public float maxDistance;
	public float dist = 0f;
	public Vector2 dirVector;
	public Rect pixelInset;
	public float normalMultiplier = 0f;
    public Vector3 destinationposition;
    public Transform ad;
    public Vector3 movement;
    public Vector3 aceeel;

	public bool investida;
	public bool kame;
	public float investidavelocity = 0f;
	public GameObject investidaat;
	public GameObject investieffect;
	public bool Dash;
	public float Dashvelocity = 0f;
	public GameObject Dashatk;
	public GameObject Dasheffect;
	/// <summary>
	/// Kept between 0 and 100 by Update and refilled at 5 per second; each attack subtracts its
	/// cost.
	/// </summary>
	public float energia = 0f;
	public bool soco;
    public GameObject socoatk;
    /// <summary>
    /// Update clamps this to 0..5 and destroys the character when it reaches 0.
    /// </summary>
    public float vida;
    public float targetMode = 0f;
	public bool control;
	public bool StopMoviment;
	public Color col;
    public bool transforme;
    public float transformcolldown = 0f;
    public float tcTime = 0f;
    public GameObject aura;
    public bool kiexp;
    public GameObject kiexpansionatk;
	public int coin = 0;
	public AudioSource coinsound;
	public int inimigosmortos = 0;
	public int inimigosmortos1 = 0;
	public float levelExp = 0f;
	public float Level = 0f;
    public bool AtivarMove;
    public int touchcount = 0;
    public GUITexture area;
    public bool Mouse;
    public Vector3 vel;
    public Vector3 velocidadeVec;
    public float Velocidade = 0f;
    public bool charge;
    public GameObject chargeeffect;
    public GameObject cha;
    /// <summary>
    /// 0 or 1: set to 1 when the charge effect is spawned so that a held charge spawns it only
    /// once, and reset to 0 on release.
    /// </summary>
    public int aa = 0;
    /// <summary>
    /// Builds up at 10 per second while charging at full energia, and attacks lower it too; going
    /// over 100 triggers Transformation and resets it to 0.
    /// </summary>
    public float Tenergia = 0f;

    /// <summary>
    /// Runs as a coroutine, so control becomes true only after the one-second wait; in touch mode
    /// every attack button needs control.
    /// </summary>
    public IEnumerator Start ()
	{
		energia = 100;
		// Writes the inspector value of vida to "VIDA" so the stored value starts out matching the
		// character.
		PlayerPrefs.SetInt("VIDA", (int)vida);
		coin = PlayerPrefs.GetInt("Dinheiro");

		// Turns off physics contacts between layers 8 and 10 and between layers 10 and 15 for the
		// whole scene, not only for this object.
		Physics.IgnoreLayerCollision(8, 10, true);
		Physics.IgnoreLayerCollision(10, 15, true);

		Limite = GameObject.Find("LimiteAnalogico").transform;
		Analogico = GameObject.Find("analogico").transform;

		Botao = GameObject.Find("Botao1").transform;
		Botao2 = GameObject.Find("Botao2").transform;
		Botao3 = GameObject.Find("Botao3").transform;
		Botao4 = GameObject.Find("Botao4").transform;

		area = GameObject.Find("AreaDeToque").guiTexture;

		levelExp = PlayerPrefs.GetInt("levelExpOzin");
		Level = PlayerPrefs.GetInt("LevelOzin");

		// Copies the field's current value, not the stored count, so if PlayerPrefs already holds
		// a higher kill count the first FixedUpdate adds one experience point.
		inimigosmortos1 = inimigosmortos;
		yield return new WaitForSeconds(1f);
		control = true;
	}

	/// <summary>
	/// In legacy Animation, higher layers take priority, so clips on layer 3 play over the flight
	/// clip on 2, which in turn plays over the idle clip on 1.
	/// </summary>
	public void Awake ()
	{
        animation["voo_parado"].layer = 1;
		animation["voo"].layer = 2;
		animation["Kiblast"].layer = 3;
		animation["investida"].layer = 3;
		animation["kame"].layer = 3;
		animation["RiseAttack"].layer = 3;
		animation["Charge"].layer = 3;
    }

	/// <summary>
	/// Reloads the progress values from PlayerPrefs at every physics step, so whatever changes
	/// "inimigosmortos" is picked up here; this class only reads that key.
	/// </summary>
	public void FixedUpdate ()
	{
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		levelExp = PlayerPrefs.GetInt("levelExpOzin");
		Level = PlayerPrefs.GetInt("LevelOzin");

		// Adds only one point per step however far the count rose, because LevelExpUp then resets
		// the baseline to the new count.
		if (inimigosmortos > inimigosmortos1)
			LevelExpUp();

		// Example: starting at 0, the 31st point makes levelExp 31, and LevelUp sets it back to 0
		// and adds a level, so each level takes 31 points.
		if (levelExp > 30)
			LevelUp();

		if (Level > 100)
		{
			Level = 100;
			PlayerPrefs.SetInt("LevelOzin", (int)Level);
		}
	}

	public void Update ()
	{
		Vector2 posicaoAnalogic = Vector2.zero;
		Vector2 posicaoAnalogicNor = Vector2.zero;

		if (vida < 0)
			vida = 0;
		if (vida > 5)
			vida = 5;

		// Destroy takes effect at the end of the frame, so the rest of this Update still runs.
		if (vida == 0)
			Destroy(gameObject);

        energia += Time.deltaTime*5;
	    if (energia < 0)
			energia = 0;

		if(Tenergia < 0)
			Tenergia = 0;

		if (energia > 100)
			energia = 100;

		// The exact equality holds because the clamp above sets energia to exactly 100; the extra
		// charge gain further down pushes it over again, and the next frame clamps it back.
		if (energia == 100 && charge == true)
			Tenergia = Tenergia + Time.deltaTime*10;

        if (charge == true)
		{
			control = false;
			StopMoviment = true;
		}

		// Starting from 0 at full energia, this takes just over 10 seconds of continuous charging.
		if(Tenergia > 100)
		{
			Transformation();
			Tenergia = 0;
		}

		// Counts down the tcTime set by Transformation; if tcTime is 0 the cooldown is neither
		// above nor below 0, so transforme stays true.
		if (transforme == true)
       	{
       	    if (transformcolldown > 0)
       	    transformcolldown -= Time.deltaTime;

       	    if (transformcolldown < 0)
       	    {
       	        transformcolldown = 0;
       	        transforme = false;
       	    }
       	}

		// Idle plays only when velocity is exactly zero, which StopMoviment produces by zeroing
		// it.
		if (rigidbody.velocity == Vector3.zero && charge == false)
            animation.CrossFade("voo_parado");

		// The clip names do not follow the flags: kame plays "Kiblast", investida plays "kame" and
		// soco plays "investida".
		if (kame == true)
			animation.CrossFade("Kiblast");

		if (investida == true)
			animation.CrossFade("kame");

		if (kiexp == true)
			animation.CrossFade("Kiblast");

		// Zeroes velocity every frame; during a charge control is false, so the movement code
		// below cannot set a new velocity.
		if (StopMoviment == true)
			rigidbody.velocity = Vector3.zero;

		if (soco == true)
		{
	        animation.CrossFade("investida");
           	animation["investida"].speed = 2;
		}

		if (Dash == true)
		{
	        animation.CrossFade("voo");
           	animation["voo"].speed = 2;
		}

		if (charge == true)
		{
			energia = energia + Time.deltaTime*5;

			animation.CrossFade("Charge");
		}

		if(Mouse == true)
		{
				// On the press frame soco becomes true, so the hold test just below fails, and a
				// charge can start only if the button is still held after Socoatk clears soco 0.5
				// seconds later.
				if (Input.GetButtonDown("Fire1") && soco == false)
				{
                    soco = true;
				    StartCoroutine(Socoatk());
				}

				if (Input.GetButton("Fire1") && soco == false)
				{
				    if (aa < 1)
            		{
						Instantiate(chargeeffect, transform.position, transform.rotation);
						aa = 1;
				    }

				    charge = true;
					// Looks up the spawned effect by Unity's default clone name so that it can be
					// destroyed on release.
					cha = GameObject.Find("Charge(Clone)");
				}
				else
				if (charge == true)
				{
					charge = false;
					if (cha != null)
						Destroy(cha.gameObject);
					aa = 0;
					control = true;
					StopMoviment = false;
				}

				// The threshold (10) is below the cost (20); Update floors any negative result to
				// 0.
				if (Input.GetButtonDown("Investida") && energia > 10 && Dash == false)
				{
				    Dash = true;
					StartCoroutine(Investidaatk());
				}

				// The same button fires kiexpansion before transforming and Cannon after it.
				if (Input.GetButtonDown("Fire2") && energia > 60)
				{
					if (transforme == false)
					{ kiexp = true;
					StartCoroutine(kiexpansion());}

					if (transforme == true)
					{ investida = true;
					StartCoroutine(Cannon());}
				}

			    if (Input.GetButtonDown("Fire3") && energia > 20)
				{
					kame = true;
					StartCoroutine(KiBlast());
				}

			    ad = (Transform)GetComponent(typeof(Transform));

			    pixelInset = Analogico.guiTexture.pixelInset;

				tocouAnalogico = false;

				// Example: with a screen 800 wide and a base inset at x -300, width 100,
				// PosLimite.x is 400 - 300 + 50 = 150.
				PosLimite.x = Screen.width/2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width/2;

				PosLimite.y = Screen.height/2+ Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height/2;

				raio = Limite.guiTexture.pixelInset.width/2;

				// In mouse mode, holding the left button anywhere drives the stick; no hit test on
				// the area is made.
				if (Input.GetMouseButton(0) && Dash == false)
				{
					animation.CrossFade("voo");
                    Vector2 position = Input.mousePosition;
					tocouAnalogico = true;
                    PosClique = Input.mousePosition;

                    distancia = Vector2.Distance(PosClique,PosLimite);

                    a = Limite.guiTexture.pixelInset.width/2;
                    b = Limite.guiTexture.pixelInset.height/2;
                    Rect inset = Analogico.guiTexture.pixelInset;
                    // Places the knob inset under the cursor; then its offset from the base inset
                    // is clamped to raio and written back, so the knob stays on or inside the base
                    // circle.
                    inset.x =PosClique.x- Screen.width/2 - Limite.guiTexture.pixelInset.width/2;
                    inset.y =PosClique.y- Screen.height/2 - Limite.guiTexture.pixelInset.height/2;
                    Analogico.guiTexture.pixelInset = inset;
                   posicaoAnalogic = Analogico.guiTexture.pixelInset.position- Limite.guiTexture.pixelInset.position;
                   posicaoAnalogic = Vector2.ClampMagnitude(posicaoAnalogic,raio);

                   posicaoAnalogicNor = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                   // This clamp limits the vector to raio/Screen.width, so the velocity below is
                   // at most Velocidade × raio / Screen.width; for raio 50 and width 800 that is
                   // 0.0625 × Velocidade.
                   posicaoAnalogicNor = Vector2.ClampMagnitude(posicaoAnalogicNor,raio/Screen.width);
                   inset = Analogico.guiTexture.pixelInset;
                   inset.position = posicaoAnalogic +Limite.guiTexture.pixelInset.position;
                   Analogico.guiTexture.pixelInset = inset;
            		// Eases toward the values from Move and Rot at a rate set by the frame time,
            		// so they trail the stick rather than jump.
            		AcelAtual = Mathf.Lerp(AcelAtual,Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
                    RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
                }

			// With no press this frame, the knob snaps back to the base and both eased values
			// decay toward 0.
			if(tocouAnalogico == false)
			{
                    Rect centro = Analogico.guiTexture.pixelInset;
                    centro.x = Limite.guiTexture.pixelInset.position.x;
                    centro.y = Limite.guiTexture.pixelInset.position.y;
                    Analogico.guiTexture.pixelInset = centro;
                    AcelAtual = Mathf.Lerp(AcelAtual,0,Time.deltaTime);
                    RotAtual =  Mathf.Lerp(RotAtual, 0,Time.deltaTime);
            }
			else
			if (control == true)
			{
                // An axis at exactly 0 leaves the earlier value of velocidadeVec unchanged.
                if (posicaoAnalogic.x > 0)
				velocidadeVec.x = Velocidade*1;
                if (posicaoAnalogic.x < 0)
				velocidadeVec.x = Velocidade*-1;
                if (posicaoAnalogic.y > 0)
				velocidadeVec.y = Velocidade*1;
                if (posicaoAnalogic.y < 0)
				velocidadeVec.y = Velocidade*-1;

                //Faz a logica do vetor de velocidade que faz o personagem se locomover baseado no vetor criado com a localizacao do toque
                transform.rigidbody.velocity = new Vector3(posicaoAnalogicNor.x * Velocidade, 0, posicaoAnalogicNor.y *Velocidade);
                vel = new Vector3(posicaoAnalogic.x, 0, posicaoAnalogic.y);
                transform.rotation =  Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime*rotspeed);
            }
	    }
		else
		{
		// Loops over every pair of touches: each button needs touch j to be over it with the right
		// phase and touch i to be over it too, so with a single finger each action fires once.
		for (int i = 0;i < Input.touches.Length;i++) {
			for(int j = 0;j < Input.touchCount;j++)
			{
		    if (Botao.guiTexture.HitTest(Input.GetTouch(j).position))
                   if (Input.GetTouch(j).phase == TouchPhase.Began && Botao.guiTexture.HitTest(Input.touches[i].position) && energia > 15 && control == true)
				{
					kame = true;
					StartCoroutine(KiBlast());
				}

				if (Botao3.guiTexture.HitTest(Input.GetTouch(j).position))
                   if (Input.GetTouch(j).phase == TouchPhase.Began && Botao3.guiTexture.HitTest(Input.touches[i].position) && soco == false && control == true)
				{
				    soco = true;
					StartCoroutine(Socoatk());
				}

				// The else goes with the inner test, so while charging, any touch that ends or is
				// cancelled stops the charge, even a finger off the button; a moving finger
				// neither starts nor stops it.
				if (Botao3.guiTexture.HitTest(Input.GetTouch(j).position) || charge == true)
                   if (Input.GetTouch(j).phase == TouchPhase.Stationary && Botao3.guiTexture.HitTest(Input.touches[i].position))
                    {
				    if (soco == false && control == true)
				    {
				        if (aa < 1)
                		{
							Instantiate(chargeeffect, transform.position, transform.rotation);
							aa = 1;
				        }

				        charge = true;
						cha = GameObject.Find("Charge(Clone)");
				    }
				}
				else
                 if (charge == true && (Input.GetTouch(j).phase == TouchPhase.Ended || Input.GetTouch(j).phase == TouchPhase.Canceled))
                    {
					        charge = false;
						if (cha != null)
							Destroy(cha.gameObject);
						aa = 0;
						control = true;
                        StopMoviment = false;
				}

				if (Botao4.guiTexture.HitTest(Input.GetTouch(j).position))
                   if (Input.GetTouch(j).phase == TouchPhase.Began && Botao4.guiTexture.HitTest(Input.touches[i].position) && energia > 15 && Dash == false && control == true)
				{
				    Dash = true;
					StartCoroutine(Investidaatk());
				}

				// The threshold here is energia over 50; in mouse mode it is over 60.
				if (Botao2.guiTexture.HitTest(Input.GetTouch(j).position))
                   if (Input.GetTouch(j).phase == TouchPhase.Began && Botao2.guiTexture.HitTest(Input.touches[i].position) && energia > 50 && control == true)
					if (transforme == false)
					{
					kiexp = true;
					StartCoroutine(kiexpansion());}

					else
					{
					investida = true;
					StartCoroutine(Cannon());}
				}
            }
				    ad = (Transform)GetComponent(typeof(Transform));

			    pixelInset = Analogico.guiTexture.pixelInset;

				tocouAnalogico = false;

				PosLimite.x = Screen.width/2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width/2;

				PosLimite.y = Screen.height/2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height/2;

				raio = Limite.guiTexture.pixelInset.width/2;

				// Needs Input.GetMouseButton(0), which on touch devices Unity reports from touches
				// by default, and a hit on area; if several touches match, the last one sets the
				// knob.
				for (int i = 0;i < Input.touches.Length;i++)
				{
				for(int j = 0;j < Input.touchCount;j++)
					if(Input.GetMouseButton(0))
					if (area.guiTexture.HitTest(Input.GetTouch(j).position) && Dash == false)
				{ animation.CrossFade("voo");
				    Vector2 position = Input.GetTouch(j).position;
					tocouAnalogico = true;
					PosClique = Input.GetTouch(j).position;
					distancia = Vector2.Distance(PosClique,PosLimite);
					a = Limite.guiTexture.pixelInset.width/2;
					b = Limite.guiTexture.pixelInset.height/2;
					Rect inset = Analogico.guiTexture.pixelInset;
					inset.x =PosClique.x- Screen.width/2 - Limite.guiTexture.pixelInset.width/2;
					inset.y =PosClique.y- Screen.height/2 - Limite.guiTexture.pixelInset.height/2;
					Analogico.guiTexture.pixelInset = inset;
					posicaoAnalogic = Analogico.guiTexture.pixelInset.position- Limite.guiTexture.pixelInset.position;
					posicaoAnalogic = Vector2.ClampMagnitude(posicaoAnalogic,raio);

					posicaoAnalogicNor = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
					posicaoAnalogicNor = Vector2.ClampMagnitude(posicaoAnalogicNor,raio/Screen.width);
					inset = Analogico.guiTexture.pixelInset;
					inset.position = posicaoAnalogic +Limite.guiTexture.pixelInset.position;
					Analogico.guiTexture.pixelInset = inset;
				AcelAtual = Mathf.Lerp(AcelAtual,Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
					RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
				}
				}
			if(tocouAnalogico == false)
			{
					Rect centro = Analogico.guiTexture.pixelInset;
					centro.x = Limite.guiTexture.pixelInset.position.x;
					centro.y = Limite.guiTexture.pixelInset.position.y;
					Analogico.guiTexture.pixelInset = centro;
                    AcelAtual = Mathf.Lerp(AcelAtual,0,Time.deltaTime);
					RotAtual =  Mathf.Lerp(RotAtual, 0,Time.deltaTime);
			}
			else
			if (control == true)
                {
                    if (posicaoAnalogic.x > 0)
					velocidadeVec.x = Velocidade*1;
                    if (posicaoAnalogic.x < 0)
					velocidadeVec.x = Velocidade*-1;
                    if (posicaoAnalogic.y > 0)
					velocidadeVec.y = Velocidade*1;
                    if (posicaoAnalogic.y < 0)
					velocidadeVec.y = Velocidade*-1;

                    //Faz a logica do vetor de velocidade que faz o personagem se locomover baseado no vetor criado com a localizacao do toque
                    transform.rigidbody.velocity = new Vector3(posicaoAnalogicNor.x * Velocidade, 0, posicaoAnalogicNor.y *Velocidade);
                    vel = new Vector3(posicaoAnalogic.x, 0, posicaoAnalogic.y);
                    transform.rotation =  Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime*rotspeed);
                }
        }
	}

	/// <summary>
	/// Signed offset along y as a fraction of the base half-height, times MaxAcel; for example
	/// PosMy 350, PosAy 300 and TamA 50 give 1 × MaxAcel. It is not clamped, so a press outside the
	/// base gives more than MaxAcel.
	/// </summary>
	public float Move(float PosMy, float PosAy, float TamA)
	{
	    float Acel = 0f;
        Acel = (PosMy - PosAy)/TamA * MaxAcel;
        return Acel;
	}

	/// <summary>
	/// Same mapping along x, scaled by MaxRot.
	/// </summary>
	public float Rot(float PosMx, float PosAx, float TamA)
	{
	    float rot = 0f;
        rot = (PosMx - PosAx)/TamA * MaxRot;
        return rot;
	}

	/// <summary>
	/// Pulls endPoint back onto the circle of radius maxDistance around midPoint: mid (0,0), end
	/// (6,8) and max 5 give (3,4). Points inside the circle come back unchanged. It also stores the
	/// distance in dist and, when clamping, the direction in dirVector.
	/// </summary>
	public Vector2 GetConstrainedPosition(Vector2 midPoint, Vector2 endPoint)
	{
	    dist = Vector2.Distance(midPoint, endPoint);
	    Vector2 constrainedPosition = endPoint;
        if(Vector2.Distance(midPoint, endPoint) > maxDistance)
        {
            dirVector = endPoint - midPoint;
            dirVector.Normalize();
            constrainedPosition = dirVector * maxDistance + midPoint;
        }
        return constrainedPosition;
	}

	/// <summary>
	/// Matches pickups by their clone names and enemies by tag, and after each hit scales velocity
	/// to unit length.
	/// </summary>
	public void OnCollisionEnter(Collision collision)
    {
    	if(collision.gameObject.tag == "Enemy")
    	rigidbody.velocity = rigidbody.velocity.normalized;

		// The pickup is destroyed even when already transformed, but then Transformation is not
		// called again and the cooldown is not restarted.
		if (collision.gameObject.name == "PowerUp(Clone)")
    	{
		rigidbody.velocity = rigidbody.velocity.normalized;
		if (transforme == false)
		{
		Transformation();
		transforme = true;
		}
		Destroy (collision.gameObject);
    	}

        if (collision.gameObject.name == "Coin(Clone)")
     	{
		coinsound.Play();
		coin = coin + 1;
		PlayerPrefs.SetInt ("Dinheiro", coin);
		PlayerPrefs.SetInt ("Dinheiro", coin);
		PlayerPrefs.SetInt ("Dinheiro", coin);
		rigidbody.velocity = rigidbody.velocity.normalized;
		Destroy (collision.gameObject);
    	}

        if (collision.gameObject.name == "HeartObj(Clone)")
     	{
		coinsound.Play();
		// The value is saved right away; Update then clamps vida to 5.
		vida = vida + 1;
		PlayerPrefs.SetInt ("VIDA", (int)vida);
		rigidbody.velocity = rigidbody.velocity.normalized;
		Destroy (collision.gameObject);
    	}
    }

	/// <summary>
	/// Waits targetMode, spends 20 energia and 20 Tenergia, spawns the effect and hit object at
	/// targetkiblast, launches forward for 0.15 s, freezes for 0.15 s, then clears Dash so another
	/// dash can start.
	/// </summary>
	public IEnumerator Investidaatk()
	{
		yield return new WaitForSeconds (targetMode);

		energia = energia - 20;

		// Update floors Tenergia at 0, so this test passes on each call; the value can go negative
		// until the next frame floors it.
		if(Tenergia >= 0)
		Tenergia = Tenergia - 20;

		Instantiate(Dasheffect, targetkiblast.transform.position, transform.rotation);
		Instantiate(Dashatk, targetkiblast.transform.position, transform.rotation);

		rigidbody.velocity = transform.forward * Dashvelocity;
		yield return new WaitForSeconds(0.15f);

		StopMoviment = true;
		yield return new WaitForSeconds(0.15f);

		StopMoviment = false;

		Dash = false;
	}

	/// <summary>
	/// Locks steering and movement after targetMode, charges 50 of each energy, fires the
	/// projectile after 1 s at Spvelocity, and releases control 0.5 s later.
	/// </summary>
	public IEnumerator Cannon()
	{
		yield return new WaitForSeconds (targetMode);

		control = false;

		StopMoviment = true;
		energia = energia - 50;

		if(Tenergia >= 0)
		Tenergia = Tenergia - 50;
		yield return new WaitForSeconds(1);

		GameObject kb = Instantiate(investieffect, targetkiblast.transform.position, transform.rotation) as GameObject;
		// The investieffect prefab needs a Rigidbody, since its velocity is set directly.
		kb.rigidbody.velocity = transform.forward * Spvelocity;

		investida = false;
		yield return new WaitForSeconds(0.5f);
		control = true;
		StopMoviment = false;
	}

	/// <summary>
	/// Charges its cost before the one-second wind-up and takes the firing direction from the
	/// facing at release time; movement is not locked.
	/// </summary>
	public IEnumerator KiBlast()
	{
		yield return new WaitForSeconds (targetMode);

		energia = energia - 15;

		if(Tenergia >= 0)
		Tenergia = Tenergia - 15;

		yield return new WaitForSeconds(1);

		GameObject kb = Instantiate(Kiblast, targetkiblast.transform.position, transform.rotation) as GameObject;
		kb.rigidbody.velocity = transform.forward * kiblastvelocity;

		kame = false;
	}

	/// <summary>
	/// Unlike the other attacks, it locks control before waiting targetMode, then stays locked for
	/// 2 s after spawning.
	/// </summary>
	public IEnumerator kiexpansion()
	{
		control = false;
		StopMoviment = true;

		yield return new WaitForSeconds (targetMode);

		energia = energia - 50;

		if(Tenergia >= 0)
		Tenergia = Tenergia - 50;
		GameObject kb = Instantiate(kiexpansionatk, targetkiblast.transform.position, transform.rotation) as GameObject;
		yield return new WaitForSeconds(1);

		kiexp = false;
		yield return new WaitForSeconds(1);
		control = true;
		StopMoviment = false;
    }

	/// <summary>
	/// Spawns the punch hit object after 0.5 s; it costs no energia and is gated only by soco.
	/// </summary>
	public IEnumerator Socoatk()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sc = Instantiate(socoatk, targetkiblast.transform.position, transform.rotation) as GameObject;
		soco = false;
	}

    /// <summary>
    /// Called both when Tenergia overflows and by a power-up; each call restarts the cooldown from
    /// tcTime and spawns another aura.
    /// </summary>
    public void Transformation()
    {
        transformcolldown = tcTime;

        Instantiate(aura, transform.position, transform.rotation);

        transforme = true;
    }

	/// <summary>
	/// Also resets the kill baseline, so FixedUpdate counts only new kills after this call.
	/// </summary>
	public void LevelExpUp()
	{
		levelExp = levelExp + 1;
		PlayerPrefs.SetInt("levelExpOzin", (int)levelExp);
		inimigosmortos1 = inimigosmortos;
	}

	public void LevelUp()
	{
		levelExp = 0;
		PlayerPrefs.SetInt("levelExpOzin", (int)levelExp);
		Level = Level + 1;
		PlayerPrefs.SetInt("LevelOzin", (int)Level);
    }

	/// <summary>
	/// Saves the lowered value; Update floors negatives and destroys the character when vida
	/// reaches 0.
	/// </summary>
	public void VidaA()
	{
		vida = vida - 1;
		PlayerPrefs.SetInt("VIDA", (int)vida);
	}
}
