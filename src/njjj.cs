/*
 * Flies the player character from the mouse. A fixed ring GUITexture (Limite) and a movable knob
 * (Analogico) act as a joystick, and the knob's clamped offset becomes a horizontal rigidbody
 * velocity and facing. The Fire buttons start timed attack coroutines. Energy refills over time
 * and gates the attacks. Each coroutine spends energy, spawns a prefab at targetkiblast and clears
 * the flag that Update uses to choose an animation clip. Life is written to PlayerPrefs under
 * "VIDA" every frame, and the object destroys itself when life reaches zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class njjj : MonoBehaviour
{
	// Joystick ---------------------------
	public Transform Limite;
	public Transform Analogico;
	public Transform Botao;
	public GameObject Kiblast;
	public GameObject targetkiblast;
	public float kiblastvelocity;
	public Vector2 PosClique;
	public Vector2 PosLimite;
	public Touch Toque;
	public float distancia;
	public float raio;
	public bool tocouAnalogico;
	public float MaxAcel;
	public float AcelAtual;
	public float MaxRot;
	public float RotAtual;
	public float rotspeed;
	// Tamanho Limite;
	public float a;
	public float b;
	public float distance;
	public GUITexture anlgc;
	public float radius=5f;
	public float maxDistance;
	public float dist;
	public Vector2 dirVector;
	public Rect pixelInset;
	public float normalMultiplier;
	public Vector3 destinationposition;
	public Transform ad;
	public Vector3 movement;
	public Vector3 aceeel;
	// gameval -------
	public bool investida;
	public bool kame;
	public float investidavelocity;
	public GameObject investidaat;
	public GameObject investieffect;
	/// <summary>
	/// Kept between 0 and 100 by Update. It refills at 3 per second, so an empty bar passes the
	/// Fire2 threshold of 70 in about 23 seconds.
	/// </summary>
	public float energia;
	public bool soco;
	public GameObject socoatk;
	public float vida;
	/// <summary>
	/// Delay in seconds that every attack coroutine waits before it spends energy or spawns
	/// anything.
	/// </summary>
	public float targetMode;
	/// <summary>
	/// While false, Update zeroes the rigidbody velocity each frame and skips steering. Cannon
	/// clears it for about two seconds.
	/// </summary>
	public bool control;
	public Color col;
	
	public virtual void  Start (){
	control = true;
	energia = 0;
	PlayerPrefs.SetInt("VIDA",(int)vida);
	Physics.IgnoreLayerCollision(8,10);
	}
	
	/// <summary>
	/// Attack clips sit on layer 3, so cross-fading to them overrides the idle (layer 1) and flight
	/// (layer 2) clips that Update requests every frame.
	/// </summary>
	public virtual void  Awake (){
	animation["voo_parado"].layer = 1;
	animation["voo"].layer = 2;
	animation["Kiblast"].layer= 3;
	animation["investida"].layer= 3;
	animation["kame"].layer= 3;
	animation["RiseAttack"].layer= 3;
	}

	
	public virtual void  Update (){
	PlayerPrefs.SetInt("VIDA",(int)vida);
	// Negative life is snapped to zero first, so the equality test below also catches life pushed
	// below zero.
	if(vida<0) vida = 0;
	if(vida==0) Destroy(gameObject);
	energia += Time.deltaTime*3;
	
	// The clamp runs after the refill, so energy is back within 0..100 on the frame after an
	// attack coroutine subtracts its cost.
	if(energia<0) energia = 0;
	if(energia>100) energia = 100;
	
	if(Input.GetKey(KeyCode.Escape))Application.Quit();
	
	// Idle is requested every frame, and the flag checks below layer attack clips over it. The
	// kame flag (Fire3) plays the Kiblast clip and the investida flag (Fire2) plays the kame clip.
	animation.CrossFade("voo_parado");
	if(kame == true) animation.CrossFade("Kiblast");
	if(investida == true)animation.CrossFade("kame");
	if(control == false) rigidbody.velocity = Vector3.zero;
	if(soco == true) 
	{
	animation.CrossFade("investida");
	animation["investida"].speed = 2.0f;
	}
	// Fire1 punches at no cost. Fire2 needs more than 70 energy and Fire3 more than 35, and each
	// coroutine subtracts its cost only after the targetMode delay.
	if(Input.GetButtonDown("Fire1")) 
	{
	soco = true;
	StartCoroutine(Socoatk());
	}
	if(Input.GetButtonDown("Fire2")) 
	{
		if(energia > 70)
		{investida = true;
		StartCoroutine(Cannon());}
	}
	if(Input.GetButtonDown("Fire3")) 
	{
		if(energia > 35)
		{
		kame = true;
		StartCoroutine(KiBlast());
		}
	}
	ad = GetComponent(typeof(Transform)) as Transform;
	
	
	pixelInset = Analogico.guiTexture.pixelInset;
	tocouAnalogico = false;
	
	
	
	// The ring centre in screen pixels is computed as if Limite sits at the screen centre: half
	// the screen, plus the inset offset, plus half the inset size. For example, 800x480 with inset
	// (-300,-200,128,128) gives a centre of (164,104) and a raio of 64.
	PosLimite.x = Screen.width/2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width/2;
	
	PosLimite.y = Screen.height/2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height/2;
	
	raio = Limite.guiTexture.pixelInset.width/2;
	
	Vector2 newPosition = new Vector2();
	Rect inset;
	
	if (Input.GetMouseButton(0)){
		animation.CrossFade("voo");
		Vector2 touchDeltaPosition = Input.mousePosition;
		
		tocouAnalogico = true;
		
		PosClique = Input.mousePosition;
		distancia = Vector2.Distance(PosClique, PosLimite);
				// Inside the ring the knob just follows the pointer, and its offset is kept as it is.
				// AcelAtual and RotAtual ease toward Move and Rot of the pointer's offset from the centre.
				if(distancia < raio){
						inset = Analogico.guiTexture.pixelInset;
						inset.x = PosClique.x - Screen.width/2 - Limite.guiTexture.pixelInset.width/2;
						Analogico.guiTexture.pixelInset = inset;
						inset = Analogico.guiTexture.pixelInset;
						inset.y = PosClique.y - Screen.height/2 - Limite.guiTexture.pixelInset.height/2;
						Analogico.guiTexture.pixelInset = inset;
						newPosition = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
						AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
						RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
				} else {
						a = Limite.guiTexture.pixelInset.width/2;
						b = Limite.guiTexture.pixelInset.height/2;
						
						inset = Analogico.guiTexture.pixelInset;
						inset.x = PosClique.x - Screen.width/2 - Limite.guiTexture.pixelInset.width/2;
						Analogico.guiTexture.pixelInset = inset;
						inset = Analogico.guiTexture.pixelInset;
						inset.y = PosClique.y - Screen.height/2 - Limite.guiTexture.pixelInset.height/2;
						Analogico.guiTexture.pixelInset = inset;
						
				
						// Outside the ring, the knob's offset from the ring's inset is limited to
						// raio and written back, so the knob stays on the rim in the pointer's
						// direction. For example, an offset of (80,60) has length 100, and with
						// raio 64 it becomes (51.2,38.4).
						newPosition = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
						newPosition = Vector2.ClampMagnitude(newPosition,raio);
						
						Vector2 finalposition = newPosition + Limite.guiTexture.pixelInset.position;
						
						inset = Analogico.guiTexture.pixelInset;
						inset.position = finalposition;
						Analogico.guiTexture.pixelInset = inset;
						
						Debug.Log(PosLimite);
						Debug.Log(PosClique);
						
						AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
						RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
				}
	} 
	
	// With no press this frame, the knob snaps back onto the ring's inset position and both easing
	// values decay toward zero.
	if(tocouAnalogico == false){
					inset = Analogico.guiTexture.pixelInset;
					inset.x = Limite.guiTexture.pixelInset.position.x;
					Analogico.guiTexture.pixelInset = inset;
					inset = Analogico.guiTexture.pixelInset;
					inset.y = Limite.guiTexture.pixelInset.position.y;
					Analogico.guiTexture.pixelInset = inset;
					AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
					RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
	}
			else if(control ==true)
			{
			 // Velocity is the knob offset times 0.05 on the ground plane, with screen y mapped to
			 // world z: (51.2,38.4) gives (2.56,0,1.92). The character then turns toward that
			 // heading at rotspeed.
			 rigidbody.velocity = new Vector3((newPosition.x * 0.05f), 0, newPosition.y * 0.05f);
			
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed); 
			Vector3 direcao = new Vector3(transform.position.x, 0, transform.position.z);
		}
	
	//---> FIM Joystick
	}
	
	
	/// <summary>
	/// Turns the vertical pointer offset, divided by the ring's half height, into a share of
	/// MaxAcel. For example, 32 px above centre with half height 64 and MaxAcel 10 gives 5. Points
	/// below centre give negative values, and points past the rim exceed MaxAcel.
	/// </summary>
	public virtual float  Move ( float PosMy ,   float PosAy ,   float TamA  ){
	float getvalue = 0.0f;
	getvalue = ((PosMy-PosAy)/TamA)*MaxAcel;
	return getvalue; 
	}
	
	/// <summary>
	/// Same scaling as Move, applied horizontally against MaxRot.
	/// </summary>
	public virtual float  Rot ( float PosMx ,   float PosAx ,   float TamA  ){
	float getvalue = 0.0f;
	getvalue = ((PosMx-PosAx)/TamA)*MaxRot;
	 return getvalue; 
	}
	
	public virtual Vector2  GetConstrainedPosition ( Vector2 midPoint ,   Vector2 endPoint  ){
			dist = Vector2.Distance(midPoint, endPoint);
			
			Vector2 retVal = endPoint;
			if(Vector2.Distance(midPoint, endPoint) > maxDistance)
			{
				dirVector = endPoint - midPoint;
				dirVector.Normalize();
				retVal = dirVector * maxDistance + midPoint;
			}
			
			return retVal;
		}
		
	
	/// <summary>
	/// After the delay this spends 70 energy and spawns the effect. One second later it spawns
	/// investidaat and launches the character forward at investidavelocity.
	/// </summary>
	public virtual IEnumerator  Investidaatk (){
	yield return new WaitForSeconds(targetMode);
	energia -= 70;
	Instantiate(investieffect, targetkiblast.transform.position,transform.rotation);
	yield return new WaitForSeconds(1.0f);
	Instantiate(investidaat, targetkiblast.transform.position,transform.rotation);
	rigidbody.velocity = transform.forward * investidavelocity;
	investida = false;
	}
	
	/// <summary>
	/// Holds the character still for about two seconds after the delay. It clears control and
	/// spends 70 energy, spawns the effect one second later, and restores control one second after
	/// that.
	/// </summary>
	public virtual IEnumerator  Cannon (){
	yield return new WaitForSeconds(targetMode);
	control = false;
	energia -= 70;
	yield return new WaitForSeconds(1.0f);
	Instantiate(investieffect, targetkiblast.transform.position,transform.rotation);
	investida = false;
	yield return new WaitForSeconds(1.0f);
	control = true;
	}
	
	/// <summary>
	/// After the delay this spends 35 energy. One second later it fires the Kiblast prefab, which
	/// must carry a Rigidbody, from targetkiblast along the character's forward axis at
	/// kiblastvelocity.
	/// </summary>
	public virtual IEnumerator  KiBlast (){
	yield return new WaitForSeconds(targetMode);
	energia -= 35;
	yield return new WaitForSeconds(1.0f);
	GameObject kb = Instantiate(Kiblast, targetkiblast.transform.position,transform.rotation) as GameObject;
	kb.rigidbody.velocity = transform.forward * kiblastvelocity;
	kame = false;
	}
	
	/// <summary>
	/// Spawns the punch prefab half a second after the press, then clears soco, which stops Update
	/// from playing the double-speed investida clip.
	/// </summary>
	public virtual IEnumerator  Socoatk (){
	yield return new WaitForSeconds(0.5f);
	GameObject sc = Instantiate(socoatk, targetkiblast.transform.position,transform.rotation) as GameObject;
	soco = false;
	}
	
	public virtual void Main (){}
}
