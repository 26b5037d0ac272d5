/*
 * Touch-screen variant of the player controller. Each frame it scans the active touches and fires
 * a timed energy blast when a touch begins on the Botao button. Any touch inside the area
 * GUITexture steers: the knob is placed under that touch and clamped to the ring radius, and the
 * clamped offset becomes the rigidbody velocity and facing. With no touches the character stops,
 * the idle clip plays, the knob recentres and the easing values decay. Energy and life are not tracked here.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class recover : MonoBehaviour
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
	public bool AtivarMove;
	public int touchcount;
	public GUITexture area;
	public bool kiblastanimation;
	
	public virtual void  Start (){

	}
	
	public virtual void  Update (){
	// With no fingers down, the move flag is cleared, the character stops and the idle clip plays.
	if(Input.touchCount==0){
	touchcount = 0;
	AtivarMove = false;
	rigidbody.velocity = Vector3.zero;
      animation.CrossFade("voo_parado");
    }
    
    if(kiblastanimation == true) animation.CrossFade("Kiblast");
	
	
	if(Input.GetKey(KeyCode.Escape))Application.Quit();
	
	
	ad = GetComponent(typeof(Transform)) as Transform;
	
	
	pixelInset = Analogico.guiTexture.pixelInset;
	tocouAnalogico = false;
	
	// Ring centre and radius use the same screen-centre assumption as the mouse controller.
	PosLimite.x = Screen.width/2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width/2;
	
	PosLimite.y = Screen.height/2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height/2;
	
	raio = Limite.guiTexture.pixelInset.width/2;
	Vector2 touchDeltaPosition;
	Vector2 newPosition = new Vector2();
	Rect inset;
	// Each touch index j is visited once per entry of Input.touches, so with two fingers each
	// touch is handled twice per frame. The last touch found inside area decides the knob
	// position.
	foreach (Touch touch in Input.touches){
		for (int j = 0; j < Input.touchCount; j++) { 
		
		//kiblast comeca aqui
		if(Botao.guiTexture.HitTest(Input.GetTouch(j).position))
		{
			AtivarMove = false;
			if(Input.GetTouch(j).phase == TouchPhase.Began)
			{
				if (Botao.guiTexture.HitTest(touch.position))
				{
				kiblastanimation = true;
				StartCoroutine (KiBlast ());
				}
			}
		}
		if(Input.touchCount > 0)
		{
		  animation.CrossFade("voo");
		touchcount = j;
		// Any touch inside area steers, whether or not it began on the knob. AtivarMove is set and
		// then forces tocouAnalogico true, so the branch after the loop applies a velocity.
		if (area.guiTexture.HitTest(Input.GetTouch(touchcount).position))
		{
			AtivarMove = true;
			if (AtivarMove) 
				PosClique = Input.GetTouch(touchcount).position;
			if(Input.GetTouch(touchcount).phase == TouchPhase.Began)
			{
				if (Analogico.guiTexture.HitTest(touch.position))
					tocouAnalogico = true;
			}
			if (tocouAnalogico) AtivarMove = true;
			if (AtivarMove) tocouAnalogico = true;
			
			touchDeltaPosition = Input.GetTouch(touchcount).position;
			PosClique = Input.GetTouch(touchcount).position;
			distancia = Vector2.Distance(PosClique, PosLimite);

						a = Limite.guiTexture.pixelInset.width/2;
						b = Limite.guiTexture.pixelInset.height/2;
						
						// The knob is centred under the finger, then its offset from the ring's
						// inset is clamped to raio. For example, raio 64 turns an offset of
						// (80,60) into (51.2,38.4).
						inset = Analogico.guiTexture.pixelInset;
						inset.x = PosClique.x - Screen.width/2 - Limite.guiTexture.pixelInset.width/2;
						Analogico.guiTexture.pixelInset = inset;
						inset = Analogico.guiTexture.pixelInset;
						inset.y = PosClique.y - Screen.height/2 - Limite.guiTexture.pixelInset.height/2;
						Analogico.guiTexture.pixelInset = inset;
												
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
		}
	}
	// When no touch was inside area, the knob snaps back onto the ring and the easing values
	// decay. Otherwise the velocity is the last clamped offset times 0.05, so (51.2,38.4) moves at
	// (2.56,0,1.92), and the character turns toward it at rotspeed.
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
			else
			{
			rigidbody.velocity = new Vector3((newPosition.x * 0.05f), 0, newPosition.y * 0.05f);
			
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(rigidbody.velocity), Time.deltaTime * rotspeed); 
			Vector3 direction = new Vector3(transform.position.x, 0, transform.position.z);
			}
	
	//---> FIM Joystick
	
	}
	
	
	
	/// <summary>
	/// Vertical touch offset as a share of the ring's half height, times MaxAcel. Rot below does
	/// the same horizontally with MaxRot.
	/// </summary>
	public virtual float  Move ( float PosMy ,   float PosAy ,   float TamA  ){
	float getvalue = 0.0f;
	getvalue = ((PosMy-PosAy)/TamA)*MaxAcel;
	return getvalue; 
	}
	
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
		
		//---> FIM Joystick		
		
	public virtual IEnumerator  KiBlast (){
	// One second after the button press, this spawns the Kiblast prefab at targetkiblast, moving
	// along the character's forward axis at kiblastvelocity. It then clears the flag that holds
	// the Kiblast clip. No energy is spent.
	yield return new WaitForSeconds(1.0f);
	GameObject kb = Instantiate(Kiblast, targetkiblast.transform.position,transform.rotation) as GameObject;
	kb.rigidbody.velocity = transform.forward * kiblastvelocity;
	kiblastanimation = false;
	}
	
	public virtual void Main (){}
}
