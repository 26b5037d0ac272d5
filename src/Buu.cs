/*
 * A Unity player controller that turns mouse, keyboard or touch input into rigidbody movement,
 * attacks, a charge-driven transformation, and health, coin and level tracking kept in
 * PlayerPrefs. Start finds the on-screen joystick and button textures by name, loads saved values
 * and enables control after one second. Awake sets the animation layers. FixedUpdate syncs kills,
 * experience and level with PlayerPrefs. Update clamps stats, picks animations, then takes either
 * the desktop branch or the touch branch depending on Mouse. Attack coroutines raise flags such as
 * kame, soco and Dash and clear them when done; they also share control and StopMoviment with
 * Update to freeze the player.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buu: MonoBehaviour{

	/// <summary>
	/// Kiblast is the projectile prefab spawned by KiBlast; targetkiblast's position is the spawn
	/// point for every attack.
	/// </summary>
	public GameObject Kiblast;
	public GameObject targetkiblast;

	/// <summary>
	/// Kiblast speed along transform.forward; Spvelocity is not read by the shown code.
	/// </summary>
	public float kiblastvelocity;
	public float Spvelocity;
	
	
	
	/// <summary>
	/// Screen-pixel centre of the joystick boundary, recomputed each Update from Limite's pixel
	/// inset, which is an offset from the screen centre.
	/// </summary>
	public Vector2 PosLimite;
	
	
	public Touch Toque;
	
	public Transform ad;
	public float distancia;
	/// <summary>
	/// Half the boundary texture's width; the knob's offset from the boundary is clamped to this
	/// length.
	/// </summary>
	public float raio;
	public bool tocouAnalogico;
	
	/// <summary>
	/// MaxAcel scales Move's result; AcelAtual eases toward that result while the joystick is held
	/// and toward 0 when it is released.
	/// </summary>
	public float MaxAcel;
	public float AcelAtual;
	
	
	
	/// <summary>
	/// MaxRot scales Rot's result; RotAtual eases the same way as AcelAtual.
	/// </summary>
	public float MaxRot;
	public float RotAtual;
	/// <summary>
	/// Turn rate: each frame the rotation lerps toward the velocity direction by Time.deltaTime *
	/// rotspeed.
	/// </summary>
	public float rotspeed;
	
	public float a;
	public float b;
	
	public float distance;
	
	public GUITexture anlgc;
	
	public float radius         = 5f;
	/// <summary>
	/// Length cap used by GetConstrainedPosition; dist and dirVector hold that method's last
	/// distance and direction.
	/// </summary>
	public float maxDistance;
	public float dist;
	public Vector2 dirVector;
	
	//** pixel inset stuff
	public Rect pixelInset;
	public float normalMultiplier;
	public Vector3 destinationposition;
	
	public Vector3 movement;
	public Vector3 aceeel;
	
	/// <summary>
	/// investida and kame are animation flags. investida is set for Cannon and cleared once its
	/// effect spawns; kame is set for KiBlast.
	/// </summary>
	public bool  investida;
	public bool  kame;
	public float investidavelocity;
	public GameObject investidaat;
	public GameObject investieffect;
	public bool Dash;
	public float Dashvelocity;
	public GameObject Dashatk;
	public GameObject Dasheffect;
	
	/// <summary>
	/// Energy kept in 0..100; it regenerates at 5 per second and each attack subtracts its cost.
	/// </summary>
	public float energia;
	public bool soco;
	public GameObject socoatk;
	
	/// <summary>
	/// Health, clamped to 0..5 in Update; the object is destroyed when it reaches 0.
	/// </summary>
	public float vida;

	public Transform Limite;
	public Transform Analogico;
	public Transform Botao;
	public Transform Botao2;
	public Transform Botao3;
	public Transform Botao4;

	public Vector2 PosClique;
	/// <summary>
	/// Delay in seconds each attack coroutine waits before its cost and effect apply.
	/// </summary>
	public float targetMode;
	/// <summary>
	/// When false, the joystick does not set velocity and the touch buttons ignore presses.
	/// </summary>
	public bool control;
	/// <summary>
	/// While true, Update zeroes the rigidbody velocity every frame.
	/// </summary>
	public bool StopMoviment;
	public Color col;
	
	// TRANSFORMAÇÃO
	public bool transforme;
	/// <summary>
	/// Transformation countdown in seconds, started at tcTime by Transformation.
	/// </summary>
	public float transformcolldown;
	public float tcTime;
	public GameObject aura;
	
	public bool kiexp;
	public GameObject kiexpansionatk;
	

	/// <summary>
	/// Coin count loaded from and saved to the "Dinheiro" key.
	/// </summary>
	public int coin;
	public AudioSource coinsound;
	
	// LEVEL
	public int inimigosmortos;
	/// <summary>
	/// Kill count already turned into experience; FixedUpdate compares the saved kill count against
	/// it.
	/// </summary>
	public int inimigosmortos1;
	public float levelExp;
	public float Level;
	
	public virtual IEnumerator Start(){
		
		//Vida
		energia = 100;
		// Writes the current health to the "VIDA" key before anything else reads it.
		PlayerPrefs.SetInt("VIDA", (int)vida);
		coin = PlayerPrefs.GetInt("Dinheiro");
		
		//Colisão
		Physics.IgnoreLayerCollision (8, 10, true);
		Physics.IgnoreLayerCollision (10, 15, true);
		
		Limite = GameObject.Find("LimiteAnalogico").transform;
		Analogico = GameObject.Find("analogico").transform;
		Botao = GameObject.Find("Botao1").transform;
		Botao2 = GameObject.Find("Botao2").transform;
		Botao3 = GameObject.Find("Botao3").transform;
		Botao4 = GameObject.Find("Botao4").transform;
		area = GameObject.Find("AreaDeToque").GetComponent<GUITexture>();
		
		
		// LEVEL
		levelExp = PlayerPrefs.GetInt("levelExpFu");
		Level    = PlayerPrefs.GetInt("LevelFu");
		// Takes the current kill count as the baseline, so only later increases grant experience.
		inimigosmortos1 = inimigosmortos;
		// Input stays locked for the first second, because control starts false.
		yield return new WaitForSeconds(1);
		control = true;
	}
	
	
	/// <summary>
	/// Higher layers win when blending, so the attack and charge clips on layer 3 override flying
	/// (2) and hovering (1).
	/// </summary>
	public virtual void Awake(){
		(animation["voo_parado"] as AnimationState).layer     = 1;
		(animation["voo"] as AnimationState).layer            = 2;
		(animation["Kiblast"] as AnimationState).layer        = 3;
		(animation["investida"] as AnimationState).layer      = 3;
		(animation["kame"] as AnimationState).layer           = 3;
		(animation["RiseAttack"] as AnimationState).layer     = 3;
		(animation["Kienzan"] as AnimationState).layer        = 3;
		(animation["Charge"] as AnimationState).layer         = 3;	
	}
	
	/// <summary>
	/// Re-reads the saved kill count, experience and level on every physics step.
	/// </summary>
	public virtual void FixedUpdate(){
		
		// LEVEL
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		// The branch below grants one experience point per step with a higher count, however many
		// kills were added. For example, kills rising 5→8 gives +1 and moves the baseline to 8.
		levelExp = PlayerPrefs.GetInt("levelExpFu");
		Level    = PlayerPrefs.GetInt("LevelFu");
		if(inimigosmortos > inimigosmortos1){
			LevelExpUp();
		}
		// A level needs 31 points: at 30 nothing happens, at 31 LevelUp resets to 0 and adds a
		// level.
		if(levelExp > 30){
			LevelUp();
		}
		// The level is capped at 100 and the cap is written back.
		if(Level > 100){
			Level = 100;
			PlayerPrefs.SetInt("LevelFu", (int)Level);
		}
		
		
		
	}
	
	public virtual void Update(){
		
		//BARRA DE VIDA E
		if(vida < 0){vida = 0;}
		// Clamping negatives to exactly 0 lets the float equality below detect death.
		if(vida > 5){vida = 5;}
		if(vida == 0){
			Destroy(gameObject);
		}
		
		//TRANS
		energia += Time.deltaTime * 5;
		if(energia < 0){energia = 0;}
		if(Tenergia < 0){Tenergia = 0;}
		if(energia > 100){energia = 100;}
		// The transformation meter fills at 10/s only while energy is exactly 100 and charging.
		// From 0 it needs just over 10 s to exceed 100 and trigger Transformation.
		if(energia == 100 && charge == true){
			Tenergia += Time.deltaTime * 10;
		}
		// Charging locks movement until the charge input is released.
		if(charge == true){
			control = false;
			StopMoviment = true;
		}
		
		
			if(Tenergia > 100){
			Transformation();
			Tenergia = 0;
		}
		
		// The cooldown counts down; once it drops below zero it snaps to 0 and the transformation
		// ends.
		if(transforme == true){
			if(transformcolldown > 0){
				transformcolldown -= Time.deltaTime;
			}
			if(transformcolldown < 0){
				transformcolldown = 0;
				transforme = false;
			}
		}
		
		// An exact zero also ends it, so a tcTime of 0 undoes Transformation in the same frame.
		if(transformcolldown == 0){
			transforme = false;
		}
		
		//TRANS
		
		//Animação
		if(rigidbody.velocity == Vector3.zero && charge == false){
			animation.CrossFade("voo_parado");
		}
		
		if(kame == true){
			animation.CrossFade("Kiblast");
		}
		
		if(investida == true){
			animation.CrossFade("Kienzan");
		}
		
		if(kiexp == true){
			animation.CrossFade("Kiblast");
		}
		
		if(StopMoviment == true){
			rigidbody.velocity = Vector3.zero;
		}
		
		// The punch reuses the "investida" clip at double speed.
		if(soco == true){
			animation.CrossFade("investida");
			animation["investida"].speed = 2;
		}
		if(Dash == true){
			animation.CrossFade("voo");
			animation["voo"].speed = 2;
		}
		
		if(charge == true){
			energia += Time.deltaTime * 5;
			animation.CrossFade("Charge");
		}
		
		//Animação
		
		
		
		Vector2 tempPos = new Vector2();
		Vector2 tempPos2 = new Vector2();
		
		//Movimento-----------------
		if(Mouse == true){
			// The press sets soco first, so the hold check below fails on the press frame and
			// during the 0.5 s punch.
			if(Input.GetButtonDown("Fire1") && soco == false){
				soco = true;
				StartCoroutine(Socoatk());
			}
			// aa ensures the charge effect spawns once per hold; cha finds the clone by name so
			// the release branch can destroy it.
			if(Input.GetButton("Fire1") && soco == false){
				if(aa < 1){
					Instantiate(chargeeffect, transform.position, transform.rotation);
					aa = 1;
				}
				cha = GameObject.Find("Charge(Clone)");
				charge = true;
				
			} else if(charge == true){ 
				charge = false;
				if(cha != null){
					Destroy(cha.gameObject);
				}
				aa = 0;
				control = true;
				StopMoviment = false;
			}
			// The check needs energy > 10, but the dash costs 20; any negative result is clamped
			// to 0 by the next Update.
			if(Input.GetButtonDown("Investida") &&  energia > 10 && Dash == false){
				Dash = true;
				StartCoroutine(Investidaatk());
			}
			// Untransformed, this runs kiexpansion; transformed, it runs Cannon. Both cost 50.
			if(Input.GetButtonDown("Fire2") && energia > 60){
				if(transforme == false){
					kiexp = true;
					StartCoroutine(kiexpansion());
				} else {
					investida = true;
					StartCoroutine(Cannon());
				}
			}
			if(Input.GetButtonDown("Fire3") && energia > 20){
				kame = true;
				StartCoroutine(KiBlast());
			}
			
			//CASO ANALOGICO
			
			
			ad = GetComponent(typeof(Transform)) as Transform;
			
			pixelInset = Analogico.guiTexture.pixelInset;
			
			tocouAnalogico = false;
			
			// Example: 800x600 screen, inset (-300,-200) of size 100x100 gives PosLimite
			// (400-300+50, 300-200+50) = (150,150).
			PosLimite.x = (Screen.width/2) + Limite.guiTexture.pixelInset.position.x + (Limite.guiTexture.pixelInset.width/2);
			PosLimite.y = (Screen.height/2) + Limite.guiTexture.pixelInset.position.y + (Limite.guiTexture.pixelInset.height/2);
			
			raio = Limite.guiTexture.pixelInset.width/2;
			
			
			// Dashing suppresses joystick input, so Investidaatk's velocity is not overwritten.
			if(Input.GetMouseButton(0) && Dash == false){
				animation.CrossFade("voo");
				tocouAnalogico = true;
				PosClique = Input.mousePosition;
				distancia = Vector2.Distance(PosClique, PosLimite);
				
				a = Limite.guiTexture.pixelInset.width/2;
				b = Limite.guiTexture.pixelInset.height/2;
				
				Rect inset = Analogico.guiTexture.pixelInset;
				// The knob's inset is placed so it is centred on the click: click x 180 gives
				// 180-400-50 = -270.
				inset.x = PosClique.x - (Screen.width/2) - (Limite.guiTexture.pixelInset.width/2);
				Analogico.guiTexture.pixelInset = inset;
				inset = Analogico.guiTexture.pixelInset;
				inset.y = PosClique.y - (Screen.height/2) - (Limite.guiTexture.pixelInset.height/2);
				Analogico.guiTexture.pixelInset = inset;
				
				tempPos = new Vector2();
				// Knob offset from the boundary in pixels, e.g. -270-(-300) = 30, kept within raio
				// (50).
				tempPos = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
				tempPos = Vector2.ClampMagnitude(tempPos, raio);
				
				tempPos2 = new Vector2();
				tempPos2 = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
				// Cap is raio/Screen.width, e.g. 50/800 = 0.0625. Nearly any drag reaches it, so
				// speed is about 0.0625*Velocidade in the drag direction.
				tempPos2 = Vector2.ClampMagnitude(tempPos2, raio / Screen.width);
				
				inset = Analogico.guiTexture.pixelInset;
				// Moves the knob back to the clamped offset so it stays inside the boundary.
				inset.position = tempPos + Limite.guiTexture.pixelInset.position;
				Analogico.guiTexture.pixelInset = inset;
				
				AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
				RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
			}

			
			// On release, the knob returns to the boundary's inset origin and steering eases to
			// zero.
			if(tocouAnalogico == false){

				Rect inset = Analogico.guiTexture.pixelInset;
				inset.x = Limite.guiTexture.pixelInset.position.x;
				Analogico.guiTexture.pixelInset = inset;
				inset = Analogico.guiTexture.pixelInset;
				inset.y = Limite.guiTexture.pixelInset.position.y;
				Analogico.guiTexture.pixelInset = inset;

				AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
				RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
			}
			else if(control == true){
				// Each axis of velocidadeVec becomes ±Velocidade by the offset's sign and stays
				// unchanged when the offset is 0.
				if(tempPos.x > 0){velocidadeVec.x = Velocidade * 1;}
				if(tempPos.x < 0){velocidadeVec.x = Velocidade * -1;}
				if(tempPos.y > 0){velocidadeVec.y = Velocidade * 1;}
				if(tempPos.y < 0){velocidadeVec.y = Velocidade * -1;}
				transform.rigidbody.velocity = new Vector3(tempPos2.x * Velocidade, 0, tempPos2.y * Velocidade);
				vel = new Vector3(tempPos.x, 0, tempPos.y);
				transform.rotation =   Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed);
			}
		}else {
			//MOBILE
			for(int i = 0; i < Input.touches.Length; i++)
			{			
				// With n touches this body runs n×n times, and each button needs both touch c and
				// touch i on it. Several touches on one button can therefore start its coroutine
				// more than once in a frame.
				for (int c = 0; c < Input.touchCount; ++c)
				{
					if(Botao.guiTexture.HitTest(Input.GetTouch(c).position))
						if(Input.GetTouch(c).phase == TouchPhase.Began && Botao.guiTexture.HitTest(Input.touches[i].position ) && energia > 15 && control == true)
						{
							kame = true;
							StartCoroutine(KiBlast());
						}
					if(Botao3.guiTexture.HitTest(Input.GetTouch(c).position))
						if(Input.GetTouch(c).phase == TouchPhase.Began && Botao3.guiTexture.HitTest(Input.touches[i].position ) && soco == false && control == true)
						{	
							soco = true;
							StartCoroutine(Socoatk());
						}
					// The touch thresholds differ from desktop: blast and dash need > 15, the
					// Botao2 attack needs > 50. A stationary touch charges; an Ended or Canceled
					// touch while charging releases.
					if(Botao3.guiTexture.HitTest(Input.GetTouch(c).position) || charge == true)
						if(Input.GetTouch(c).phase == TouchPhase.Stationary && Botao3.guiTexture.HitTest(Input.touches[i].position ))
						{	
							if(soco == false && control == true)
							{			
								if(aa < 1){
									Instantiate(chargeeffect, transform.position, transform.rotation);
									aa = 1;
								}
								cha = GameObject.Find("Charge(Clone)");
								charge = true;
							}
							
						}
						else if(charge == true && (Input.GetTouch(c).phase == TouchPhase.Ended || Input.GetTouch(c).phase == TouchPhase.Canceled))
						{ 
							charge = false;
							if(cha != null){
								Destroy(cha.gameObject);
							}
							aa = 0;
							control = true;
							StopMoviment = false;
						}
					
					if(Botao4.guiTexture.HitTest(Input.GetTouch(c).position))
						if(Input.GetTouch(c).phase == TouchPhase.Began && Botao4.guiTexture.HitTest(Input.touches[i].position ) &&  energia > 15 &&  Dash == false && control == true)
						{	
							Dash = true;
							StartCoroutine(Investidaatk());
						}
					if(Botao2.guiTexture.HitTest(Input.GetTouch(c).position))
					if(Input.GetTouch(c).phase == TouchPhase.Began && Botao2.guiTexture.HitTest(Input.touches[i].position ) && energia > 50 && control == true)
						{		
							if(transforme == false){
								kiexp = true;
								StartCoroutine(kiexpansion());
							} else {
								investida = true;
								StartCoroutine(Cannon());
							}
						}
				}
				
				
				

			}
			
			//CASO ANALOGICO
				
				
				ad = GetComponent(typeof(Transform)) as Transform;
				
				pixelInset = Analogico.guiTexture.pixelInset;
				
				tocouAnalogico = false;
				
				PosLimite.x = (Screen.width/2) + Limite.guiTexture.pixelInset.position.x + (Limite.guiTexture.pixelInset.width/2);
				PosLimite.y = (Screen.height/2) + Limite.guiTexture.pixelInset.position.y + (Limite.guiTexture.pixelInset.height/2);
				
				raio = Limite.guiTexture.pixelInset.width/2;
				
				
				for(int i = 0; i < Input.touches.Length; i++)
			{			
				for (int c = 0; c < Input.touchCount; ++c)
				{	
					// The touch joystick needs a touch inside area's texture as well as
					// GetMouseButton(0).
					if(Input.GetMouseButton(0))
					if(area.guiTexture.HitTest(Input.GetTouch(c).position) && Dash == false){
						animation.CrossFade("voo");
						tocouAnalogico = true;
						PosClique = Input.GetTouch(c).position;
						distancia = Vector2.Distance(PosClique, PosLimite);
						
						a = Limite.guiTexture.pixelInset.width/2;
						b = Limite.guiTexture.pixelInset.height/2;
						
						Rect inset = Analogico.guiTexture.pixelInset;
						inset.x = PosClique.x - (Screen.width/2) - (Limite.guiTexture.pixelInset.width/2);
						Analogico.guiTexture.pixelInset = inset;
						inset = Analogico.guiTexture.pixelInset;
						inset.y = PosClique.y - (Screen.height/2) - (Limite.guiTexture.pixelInset.height/2);
						Analogico.guiTexture.pixelInset = inset;
						
						tempPos = new Vector2();
						tempPos = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
						tempPos = Vector2.ClampMagnitude(tempPos, raio);
						
						tempPos2 = new Vector2();
						tempPos2 = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
						tempPos2 = Vector2.ClampMagnitude(tempPos2, raio / Screen.width);
						
						inset = Analogico.guiTexture.pixelInset;
						inset.position = tempPos + Limite.guiTexture.pixelInset.position;
						Analogico.guiTexture.pixelInset = inset;
						
						AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
						RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
					}
			}
			}
			
			if(tocouAnalogico == false){

				Rect inset = Analogico.guiTexture.pixelInset;
				inset.x = Limite.guiTexture.pixelInset.position.x;
				Analogico.guiTexture.pixelInset = inset;
				inset = Analogico.guiTexture.pixelInset;
				inset.y = Limite.guiTexture.pixelInset.position.y;
				Analogico.guiTexture.pixelInset = inset;

				AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
				RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
			}
			else if(control == true){
				if(tempPos.x > 0){velocidadeVec.x = Velocidade * 1;}
				if(tempPos.x < 0){velocidadeVec.x = Velocidade * -1;}
				if(tempPos.y > 0){velocidadeVec.y = Velocidade * 1;}
				if(tempPos.y < 0){velocidadeVec.y = Velocidade * -1;}
				transform.rigidbody.velocity = new Vector3(tempPos2.x * Velocidade, 0, tempPos2.y * Velocidade);
				vel = new Vector3(tempPos.x, 0, tempPos.y);
				transform.rotation =   Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed);
			}
		}
	}
	
	
	/// <summary>
	/// The vertical offset is normalised by the boundary half-height and then scaled. Example: 25
	/// px above with half-height 50 and MaxAcel 4 gives 2. It is not clamped, so 100 px gives 8.
	/// </summary>
	public virtual float Move(float PosMy, float PosAy, float TamA){
		float Vety;
		Vety = (PosMy - PosAy) / TamA * MaxAcel;
		return Vety;
	}
	
	/// <summary>
	/// Same normalisation on the x axis, scaled by MaxRot.
	/// </summary>
	public virtual float Rot(float PosMx, float PosAx, float TamA){
		float Vetx;
		Vetx = (PosMx - PosAx) / TamA * MaxRot;
		return Vetx;
	}
	
	/// <summary>
	/// Returns endPoint if within maxDistance, otherwise the point at maxDistance toward it. For
	/// example, mid (0,0), end (6,8), max 5 gives (3,4).
	/// </summary>
	public virtual Vector2 GetConstrainedPosition(Vector2 midPoint, Vector2 endPoint){
	
	dist = Vector2.Distance(midPoint, endPoint);
	
	if(Vector2.Distance(midPoint, endPoint) > maxDistance){
	dirVector = (endPoint - midPoint);
	
	dirVector.Normalize();
	
	Vector2 pos = (dirVector * maxDistance) + midPoint;
	return pos;
	}
	else
	return endPoint;
	}
	
	public virtual void OnCollisionEnter(Collision collision){
		
		if(collision.gameObject.tag == "Enemy"){
			// Shrinks the velocity to unit length in its current direction; a zero velocity stays
			// zero.
			rigidbody.velocity = rigidbody.velocity.normalized;
		}
		
		// A power-up transforms the player only if not already transformed, and is removed either
		// way.
		if(collision.gameObject.name == "PowerUp(Clone)"){
		rigidbody.velocity = rigidbody.velocity.normalized;
			if(transforme == false){
				Transformation();
				transforme = true;
			}
		
		Destroy(collision.gameObject);
		
	}
	
		// Each coin pickup adds 1 and saves the total immediately.
		if(collision.gameObject.name == "Coin(Clone)"){
			coinsound.Play();
			coin += 1;
			PlayerPrefs.SetInt("Dinheiro", coin);
			PlayerPrefs.SetInt("Dinheiro", coin);
			PlayerPrefs.SetInt("Dinheiro", coin);
			rigidbody.velocity = rigidbody.velocity.normalized;
			Destroy(collision.gameObject);
		}
		
		// Health is saved before Update clamps it to 5.
		if(collision.gameObject.name == "HeartObj(Clone)"){
			coinsound.Play();
			vida += 1;
			PlayerPrefs.SetInt("VIDA", (int)vida);
			rigidbody.velocity = rigidbody.velocity.normalized;
			Destroy(collision.gameObject);
		}
		
	}
	
	/// <summary>
	/// After targetMode, the dash costs 20 energy and 20 meter, then launches forward. It freezes
	/// the player for 0.15 s after 0.15 s of travel, and only then allows another dash.
	/// </summary>
	public virtual IEnumerator Investidaatk()
	{
		
		yield return new WaitForSeconds(targetMode);
		energia -= 20;
		if(Tenergia >= 0){Tenergia -= 20;}
		// The meter is only reduced when non-negative, and it may go below zero until Update
		// clamps it.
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
	/// Locks input for 2 s after the delay and spawns the beam effect for 50 energy.
	/// </summary>
	public virtual IEnumerator Cannon()
	{
		yield return new WaitForSeconds(targetMode);
		control = false;
		StopMoviment = true;
		energia -= 50;
		if(Tenergia >= 0){Tenergia -= 50;}
		GameObject kb = Instantiate(investieffect, targetkiblast.transform.position, transform.rotation) as GameObject;
		investida = false;
		yield return new WaitForSeconds(2);
		control = true;
		StopMoviment = false;
}
	
	
	/// <summary>
	/// The cost applies after targetMode, but the projectile launches one second later. kame stays
	/// true meanwhile, so the blast animation covers the wait.
	/// </summary>
	public virtual IEnumerator KiBlast()
	{
		yield return new WaitForSeconds(targetMode);
		energia -= 15;
		if(Tenergia >= 0){Tenergia -= 15;}
		yield return new WaitForSeconds(1);		
		GameObject kb = Instantiate(Kiblast, targetkiblast.transform.position, transform.rotation) as GameObject;
		kb.rigidbody.velocity = transform.forward * kiblastvelocity;
		kame = false;
	}
	
	/// <summary>
	/// Input locks immediately, before the delay. The attack spawns after targetMode, its animation
	/// flag clears 1 s later, and control returns after a further 1 s.
	/// </summary>
	public virtual IEnumerator kiexpansion()
	{
		control = false;
		StopMoviment = true;
		yield return new WaitForSeconds(targetMode);
		energia -= 50;
		if(Tenergia >= 0){Tenergia -= 50;}
		GameObject kb = Instantiate(kiexpansionatk, targetkiblast.transform.position, transform.rotation) as GameObject;
		yield return new WaitForSeconds(1);
		kiexp = false;
			yield return new WaitForSeconds(1);
		control = true;
		StopMoviment = false;
	}
	
	/// <summary>
	/// Clearing soco after the spawn re-enables both punching and charging.
	/// </summary>
	public virtual IEnumerator Socoatk()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject sc = Instantiate(socoatk, targetkiblast.transform.position, transform.rotation) as GameObject;
		soco = false;
}
	
	/// <summary>
	/// Restarts the cooldown from tcTime, so a second trigger extends rather than stacks.
	/// </summary>
	public virtual void Transformation()
	{
		transformcolldown = tcTime;
	    Instantiate(aura, transform.position , transform.rotation);
		transforme = true;
}
	
	// LEVEL
	public virtual void LevelExpUp()
	{
		// The baseline is updated together with experience, so each kill increase is counted once.
		levelExp += 1;
		PlayerPrefs.SetInt("levelExpFu", (int)levelExp);
		inimigosmortos1 = inimigosmortos;
	}
	
	public virtual void LevelUp()
	{
		// Any experience beyond the threshold is discarded, not carried into the next level.
		levelExp = 0;
		PlayerPrefs.SetInt("levelExpFu", (int)levelExp);
		Level += 1;
		PlayerPrefs.SetInt("LevelFu", (int)Level);
	}
	
	// VIDA
	public virtual void VidaA()
	{	
		// Saves the new health; Update destroys the object once it reaches 0.
		vida -= 1;
		PlayerPrefs.SetInt("VIDA", (int)vida);
	}
	public bool AtivarMove;
	public int touchcount;
	/// <summary>
	/// Screen region whose texture must contain a touch for the touch joystick to respond.
	/// </summary>
	public GUITexture area;
	
	/// <summary>
	/// Selects the desktop input branch when true and the touch branch otherwise.
	/// </summary>
	public bool Mouse;
	
	public Vector3 vel;
	public Vector3 velocidadeVec = Vector3.zero;
	/// <summary>
	/// Velocity is offset clamped to raio/Screen.width multiplied by this.
	/// </summary>
	public float Velocidade;

	public bool charge;
	public GameObject chargeeffect;
	public GameObject cha;
	/// <summary>
	/// 0 or 1: whether the charge effect has already spawned for the current hold.
	/// </summary>
	public int aa;
	/// <summary>
	/// Transformation meter; exceeding 100 calls Transformation and resets it to 0.
	/// </summary>
	public float Tenergia;
}
