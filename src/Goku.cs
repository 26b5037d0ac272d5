/*
 * Controls a flying player character in Unity: each frame it regenerates energy, drives an
 * on-screen virtual joystick from either the mouse or touches, and turns the stick offset into
 * Rigidbody velocity on the XZ plane while facing the direction of travel. Attack inputs set a
 * flag that selects a layer-3 animation clip and start a coroutine. After a delay, the coroutine
 * spends energy, spawns a prefab at targetkiblast and later clears the flag. Update and these
 * coroutines share control and StopMoviment to freeze movement during charging and heavy attacks.
 * Holding the charge input at full energy fills Tenergia, which triggers a timed transformation
 * that also switches the special attack. Health, coins, experience and level live in PlayerPrefs,
 * and FixedUpdate turns new kills into experience and levels.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Goku : MonoBehaviour
{
    /// <summary>
    /// Start replaces these and area with the scene objects found by name, so inspector values are
    /// overwritten.
    /// </summary>
    public Transform Limite;
    public Transform Analogico;
    public Transform Botao;
    public Transform Botao2;
    public Transform Botao3;
    public Transform Botao4;

    public GameObject Kiblast;

    /// <summary>
    /// Spawn point for every attack prefab the coroutines create; most of them use its position
    /// with the player's rotation.
    /// </summary>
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

    public float a;
    public float b;

    public float radius = 5f;
    
    public float distance;
    public GUITexture anlgc ;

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

    public float energia;

    public bool soco;
    public GameObject socoatk;
    
    public float vida;

    /// <summary>
    /// Seconds each attack coroutine waits before spending energy; Socoatk does not use it.
    /// </summary>
    public float targetMode;

    
    /// <summary>
    /// Gate for joystick movement and touch attacks; cleared while charging and during Cannon and
    /// kiexpansion, and restored when they end.
    /// </summary>
    public bool control;
    /// <summary>
    /// While true, Update zeroes the Rigidbody velocity every frame.
    /// </summary>
    public bool StopMoviment;
    public Color col;

    public bool transforme;
    /// <summary>
    /// Seconds left in the current transformation; counts down only while transforme is true.
    /// </summary>
    public float transformcolldown;

    public float tcTime;

    public GameObject aura;

    public bool kiexp;
    public GameObject kiexpansionatk;

    public int coin;
    public AudioSource coinsound;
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
    /// Selects the input scheme in Update: mouse and named buttons when true, on-screen touch
    /// buttons when false.
    /// </summary>
    public bool Mouse;
    public Vector3 vel;
    public Vector3 velocidadeVec;
    public float Velocidade;

    public bool charge;
    public GameObject chargeeffect;
    public GameObject cha;
    /// <summary>
    /// Holds 0 or 1 and stops the charge effect from being spawned again on every frame of a
    /// charge.
    /// </summary>
    public int aa;
    /// <summary>
    /// Transformation meter: filled only by charging at full energy, reduced by each attack cost,
    /// and reset after it triggers Transformation.
    /// </summary>
    public float Tenergia;

    // Use this for initialization
    IEnumerator Start()
    {
        // Energy starts full, and the inspector value of vida is written as the stored health.
        energia = 100;
        PlayerPrefs.SetInt("VIDA",(int)vida);
    
        coin = PlayerPrefs.GetInt("Dinheiro");
        // Turns off physics contacts between layer 10 and layers 8 and 15.
        Physics.IgnoreLayerCollision(8, 10, true);
        Physics.IgnoreLayerCollision(10, 15, true);

     Limite = GameObject.Find("LimiteAnalogico").transform;
        Analogico = GameObject.Find("analogico").transform;
        Botao = GameObject.Find("Botao1").transform;
        Botao2 = GameObject.Find("Botao2").transform;
        Botao3 = GameObject.Find("Botao3").transform;
        Botao4 = GameObject.Find("Botao4").transform;
        area = GameObject.Find("AreaDeToque").GetComponent<GUITexture>();
        
        	levelExp = PlayerPrefs.GetInt("levelExpKami");
		Level = PlayerPrefs.GetInt("LevelKami");
	
		// The baseline comes from the field before FixedUpdate has loaded the stored kill count,
		// so a higher stored count gives one experience point on the first physics step.
		inimigosmortos1 = inimigosmortos;
        
        // control becomes true only after this one-second wait, so movement and touch attacks
        // start locked unless control was set in the inspector.
        yield return new WaitForSeconds(1f);
        
       control = true;
    }

    void Awake()
    {
      
        // In legacy Animation a higher layer takes priority, so the layer-3 attack and charge
        // clips override flight on layer 2, which overrides hovering on layer 1.
        animation["voo_parado"].layer = 1;
        animation["voo"].layer = 2;
        
        
        animation["Kiblast"].layer = 3;
        animation["investida"].layer = 3;
        animation["kame"].layer = 3;
        animation["RiseAttack"].layer = 3;
        animation["SpiritBomb"].layer = 3;     
        animation["Charge"].layer = 3;

    }

    void FixedUpdate(){
    	
		// These values are read from PlayerPrefs again on every physics step, so anything written
		// to these keys takes effect on the next step.
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
	levelExp = PlayerPrefs.GetInt("levelExpKami");
		Level = PlayerPrefs.GetInt("LevelKami");
	
	// Any rise in the count adds a single point and moves the baseline up, so 3 kills between two
	// steps still give 1 point.
	if(inimigosmortos > inimigosmortos1){
		LevelExpUp();
	}
	// Each level needs 31 points, because LevelUp resets experience to 0.
	if(levelExp > 30){
		LevelUp();
	}
	// Level is capped at 100 and the cap is written back.
	if(Level > 100){
		Level = 100;
		PlayerPrefs.SetInt("LevelKami", (int)Level);
	}
    }

    // Update is called once per frame
    void Update()
    {
      
        

        
        
        // vida is kept within 0..5, and the object is destroyed once it reaches 0.
        if(vida < 0){
        	vida = 0;
        }
        if(vida > 5){
        	vida = 5;
        }
        
       
	    if(vida == 0) {
		
		Destroy(gameObject);
		
        }
        
        // Energy regenerates 5 per second and is clamped to 0..100; an attack cost can leave it
        // below 0 until the next frame's clamp.
        energia = energia + Time.deltaTime * 5;
        
        if(energia < 0){
        	energia = 0;
        }
        
          if(Tenergia < 0){
        	Tenergia = 0;
        }
        
         
         if(energia > 100){
        	energia = 100;
        }
       
       // Tenergia fills only while charging with energy at exactly 100 after the clamp, at 10 per
       // second, so a full meter takes just over 10 seconds of charging at full energy.
       if(energia == 100){
       if(charge){
       	Tenergia += Time.deltaTime * 10;
       }
       }
       // Charging locks input and movement on every frame until the release branch restores them.
       if(charge){
       	control = false;
       	StopMoviment = true;
       }
       
         
         // Crossing 100 triggers Transformation once and empties the meter.
         if(Tenergia > 100){
        	Transformation();
        	Tenergia = 0;
        }
        
       
        	
        // The transformation ends on the frame the countdown drops below zero, so a tcTime of 5
        // ends it about 5 seconds after Transformation.
        if(transforme){
        	if(transformcolldown > 0){
        		transformcolldown -= Time.deltaTime;
        	}
        	
        	if(transformcolldown < 0){
        		transformcolldown = 0;
        		transforme = false;
        	}
        	
        }

        // The hover clip plays only when the body is fully stopped and not charging.
        if (GetComponent<Rigidbody>().velocity == Vector3.zero)
        {
            if (!charge)
            {
                animation.CrossFade("voo_parado");
            }
        }


        // Flag-to-clip mapping: kame plays Kiblast, investida plays kame, kiexp plays SpiritBomb,
        // soco plays investida at double speed, and Dash replays voo at double speed.
        if (kame)
        {
            animation.CrossFade("Kiblast");
        }
          if (investida)
        {
            animation.CrossFade("kame");
        }
        
        if(kiexp){
        	animation.CrossFade("SpiritBomb");
        }
        
         // This runs before the joystick code, which can still set a velocity later in the same
         // frame when control is true.
         if(StopMoviment == true){
        	GetComponent<Rigidbody>().velocity = Vector3.zero;
        }

     if (soco)
            {
                animation.CrossFade("investida");
                animation["investida"].speed = 2;
             }
                
            if(Dash){
            	animation.CrossFade("voo");
                animation["voo"].speed = 2;
            
            }

        // Charging adds another 5 per second, so energy refills at 10 per second in total.
        if (charge)
        {
            energia += Time.deltaTime * 5;
            animation.CrossFade("Charge");
        }
        
        
        if(Mouse){
        	
        	// Pressing Fire1 sets soco in the same frame, so the held check below cannot start
        	// charging until Socoatk clears soco 0.5 s later.
        	if (Input.GetButtonDown("Fire1"))
            {
                if (soco==false)
                {
                    soco = true;
                    StartCoroutine(Socoatk());


                }
            }

            if (Input.GetButton("Fire1"))
            {
                if (soco == false)
                {
                    if (aa < 1)
                    {
                        Instantiate(chargeeffect, transform.position, transform.rotation);
                        aa = 1;
                    }
                    // The effect is looked up by its instance name on every frame; Unity names
                    // instantiated copies with the "(Clone)" suffix.
                    cha = GameObject.Find("Charge(Clone)");
                    charge = true;
                }

            }
            else if (charge)
            {

                // Releasing Fire1 ends the charge: the effect is destroyed, aa is reset so the
                // next charge spawns a new one, and control and movement are restored.
                charge = false;
                if (cha != null)
                {
                    Destroy(cha.gameObject);
                }
                aa = 0;
                control = true;
                StopMoviment = false;
            }

        if (Input.GetButtonDown("Investida"))
        {
            // Investidaatk costs 20, so energy between 10 and 20 goes negative briefly and is
            // clamped to 0 on the next frame.
            if (energia > 10)
            {
                if (Dash == false)
                {
                    Dash = true;

                    StartCoroutine(Investidaatk());
                }
            }
        }
            // Above 60 energy, the special depends on the transformation: kiexpansion when not
            // transformed, Cannon when transformed; both cost 50.
            if (Input.GetButtonDown("Fire2"))
            {
                if (energia > 60)
                {
                    if (transforme == false)
                    {
                        kiexp = true;
                        StartCoroutine(kiexpansion());
                    }
                    else
                    {
                        investida = true;

                        StartCoroutine(Cannon());
                    }

                }
            }
            
            
            
        // Unlike the touch buttons, these mouse checks do not test control, and Fire3 needs more
        // than 20 energy for a 15-point blast.
        if (Input.GetButtonDown("Fire3"))
        {
            if (energia > 20)
            {
                kame = true;
                StartCoroutine(KiBlast());
            }
        }
        
        
           ad=GetComponent<Transform>();
        pixelInset = Analogico.guiTexture.pixelInset;

        tocouAnalogico = false;

        // Centre of the Limite texture in screen pixels, treating pixelInset as an offset from the
        // screen centre; raio is half its width.
        PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
        PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;

        raio = Limite.guiTexture.pixelInset.width / 2;

        Vector2 dif = new Vector2();
        Vector2 MDif = new Vector2();

        if (Input.GetMouseButton(0))
        {
            
            if (Dash == false)
            {
            animation.CrossFade("voo");
            
                Vector2 Pos = Input.mousePosition;
                tocouAnalogico = true;

                PosClique = Input.mousePosition;

                distancia = Vector2.Distance(PosClique, PosLimite);

                a = Limite.guiTexture.pixelInset.width / 2;
                b = Limite.guiTexture.pixelInset.height / 2;

                Rect inset = Analogico.guiTexture.pixelInset;
                // Worked example: with Screen.width 800 and a Limite inset x of -300 and width of
                // 100, PosLimite.x is 150 and raio is 50; a click at x 230 puts the knob inset at
                // 230-400-50 = -220, so dif.x = 80 before it is clamped to 50.
                inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
                Analogico.guiTexture.pixelInset = inset;

                inset = Analogico.guiTexture.pixelInset;
                inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
                Analogico.guiTexture.pixelInset = inset;

                dif = new Vector2();
                dif = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                dif = Vector2.ClampMagnitude(dif, raio);


                MDif = new Vector2();
                MDif = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                // MDif is the same offset clamped to raio/Screen.width (50/800 = 0.0625 in the
                // example), and it becomes the speed scale below.
                MDif = Vector2.ClampMagnitude(MDif, raio / Screen.width);


                inset = Analogico.guiTexture.pixelInset;
                // Moves the knob back inside the ring so it never leaves the raio circle.
                inset.position = dif + Limite.guiTexture.pixelInset.position;
                Analogico.guiTexture.pixelInset = inset;

                // Smoothed toward Move and Rot with t = Time.deltaTime, and toward 0 when the
                // stick is released.
                AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
                RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);

            }
        }

        // With no press, the knob snaps back to the Limite corner, which is the position where dif
        // is 0.
        if (tocouAnalogico == false)
        {
            Rect inset = Analogico.guiTexture.pixelInset;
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
            if (control == true)
            {
                // velocidadeVec keeps only the sign of each axis times Velocidade; an axis at
                // exactly 0 keeps its previous value.
                if (dif.x > 0) velocidadeVec.x = Velocidade * 1; else if (dif.x < 0) velocidadeVec.x = Velocidade * -1;

                if (dif.y > 0) velocidadeVec.y = Velocidade * 1; else if (dif.y < 0) velocidadeVec.y = Velocidade * -1;

                // Screen x maps to world x and screen y to world z, so speed never exceeds
                // Velocidade × raio / Screen.width.
                transform.GetComponent<Rigidbody>().velocity = new Vector3(MDif.x * Velocidade, 0, MDif.y * Velocidade);
                
                
                vel = new Vector3(dif.x, 0, dif.y );
                // Pins the character to y = 0 and turns it gradually toward its velocity at
                // rotspeed.
                transform.position = new Vector3(transform.position.x, 0, transform.position.z);
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(GetComponent<Rigidbody>().velocity), Time.deltaTime * rotspeed);

            }
        }
    }
        else
        {
    
    
    
    // Each foreach touch is paired with every touch index; a button fires only when both the
    // foreach touch and touch i lie on it, and the phase is read from touch i.
    foreach (Touch touch in Input.touches)
		{
			for(int i = 0; i < Input.touchCount; ++i)
			{
				
		
		
		if(Botao.guiTexture.HitTest(Input.GetTouch(i).position)){
     		
     		
		if(Input.GetTouch(i).phase == TouchPhase.Began){
     	
     		if(Botao.guiTexture.HitTest(touch.position)){
			
			
			// The touch blast needs more than 15 energy and control, matching its 15-point cost.
			if(energia > 15){
				if(control){
				
     			kame = true;
     			StartCoroutine(KiBlast());
			}
     		}
     	}
		}
     	}
     	if(Botao3.guiTexture.HitTest(Input.GetTouch(i).position)){
     		
     		
		if(Input.GetTouch(i).phase == TouchPhase.Began){
     	
     		if(Botao3.guiTexture.HitTest(touch.position)){
					
			
			if(control){
				if (soco == false)
            	{
                    soco = true;
                    StartCoroutine(Socoatk());


                }
     		}
     	}
     	}
     	}
     	
     	
     	// The "|| charge" lets the release branch run for any touch while charging, so any finger
     	// that ends or is cancelled stops the charge.
     	if(Botao3.guiTexture.HitTest(Input.GetTouch(i).position) || charge){
     		
     		
		// A held Botao3 starts charging on Stationary frames; its Began frame punches instead, and
		// charging waits until that punch clears soco.
		if(Input.GetTouch(i).phase == TouchPhase.Stationary){
     	
     		if(Botao3.guiTexture.HitTest(touch.position)){
					
						

			if(control){
				if (soco == false)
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
     		}
     	} else if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
		{
    
    		if(charge){
				
						
				charge = false;
            	if (cha != null)
            	{
            		Destroy(cha.gameObject);
            	}
            	aa = 0;
            	control = true;
           		StopMoviment = false;
            



        }
        
    		}
     	}
     	
     	
     	
     	
     	if(Botao4.guiTexture.HitTest(Input.GetTouch(i).position)){
     		
     		
		if(Input.GetTouch(i).phase == TouchPhase.Began){
     	
     		if(Botao4.guiTexture.HitTest(touch.position)){
			
			
			// The dash needs more than 15 energy here while it costs 20.
			if(energia > 15){
				if(Dash == false){
				if(control){
     			Dash = true;
     			StartCoroutine(Investidaatk());
			}
     		}
     	}
     	}
     	}
     	}
     	
     	
     	if(Botao2.guiTexture.HitTest(Input.GetTouch(i).position)){
     		
     		
		if(Input.GetTouch(i).phase == TouchPhase.Began){
     	
     		if(Botao2.guiTexture.HitTest(touch.position)){
			
			
			// The touch special needs more than 50 energy, a lower threshold than the mouse path's
			// 60.
			if(energia > 50){
				if(control){
			if(transforme == false){
     			kiexp = true;
     			StartCoroutine(kiexpansion());
			}else{
				investida = true;
			
     			StartCoroutine(Cannon());
			
     		}
     	}
     	}
     	}
    }
    }
			}
        }
        
        ad=GetComponent<Transform>();
        pixelInset = Analogico.guiTexture.pixelInset;

        tocouAnalogico = false;

        PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
        PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;

        raio = Limite.guiTexture.pixelInset.width / 2;

        Vector2 dif = new Vector2();
        Vector2 MDif = new Vector2();
        
         // Only touches inside the area texture steer, and only while GetMouseButton(0) also
         // reports true; the last matching touch sets dif and MDif.
         foreach (Touch touch in Input.touches)
		{
			for(int i = 0; i < Input.touchCount; ++i)
			{
				
				
			if (Input.GetMouseButton(0))
        		{        
        			if (area.guiTexture.HitTest(Input.GetTouch(i).position) ){
        				if(Dash == false){
            				animation.CrossFade("voo");
            
                			Vector2 Pos = Input.GetTouch(i).position;
                			tocouAnalogico = true;

                			PosClique = Input.GetTouch(i).position;

                			distancia = Vector2.Distance(PosClique, PosLimite);

                			a = Limite.guiTexture.pixelInset.width / 2;
                			b = Limite.guiTexture.pixelInset.height / 2;

              			  Rect inset = Analogico.guiTexture.pixelInset;
              			  inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
              			  Analogico.guiTexture.pixelInset = inset;

                			inset = Analogico.guiTexture.pixelInset;
                			inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
                			Analogico.guiTexture.pixelInset = inset;

               			 	dif = new Vector2();
               			 	dif = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                			dif = Vector2.ClampMagnitude(dif, raio);


                			MDif = new Vector2();
                			MDif = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
                			MDif = Vector2.ClampMagnitude(MDif, raio / Screen.width);


                			inset = Analogico.guiTexture.pixelInset;
                			inset.position = dif + Limite.guiTexture.pixelInset.position;
                			Analogico.guiTexture.pixelInset = inset;

                			AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
                			RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);

        				}
        			}
        		}
			}
        }
        			// Uses the same release and velocity logic as the mouse path, with dif and
        			// MDif from the touch loop.
        			if (tocouAnalogico == false)
        			{
           			 	Rect inset = Analogico.guiTexture.pixelInset;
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
           			 	if (control == true)
            			{
                			if (dif.x > 0) velocidadeVec.x = Velocidade * 1; else if (dif.x < 0) velocidadeVec.x = Velocidade * -1;

             	   			if (dif.y > 0) velocidadeVec.y = Velocidade * 1; else if (dif.y < 0) velocidadeVec.y = Velocidade * -1;

                	  	transform.GetComponent<Rigidbody>().velocity = new Vector3(MDif.x * Velocidade, 0, MDif.y * Velocidade);
                
                
               			 	vel = new Vector3(dif.x, 0, dif.y );
          			     	transform.position = new Vector3(transform.position.x, 0, transform.position.z);
          			      	transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(GetComponent<Rigidbody>().velocity), Time.deltaTime * rotspeed);

           				 }
        			}
        
        
}
        
        
        
        
    }

    /// <summary>
    /// Normalised stick offset times MaxAcel, with no clamp: a point 25 px above centre with a
    /// half-height of 50 gives 0.5 × MaxAcel, and one 100 px above gives 2 × MaxAcel.
    /// </summary>
    public float Move(float PosMy, float PosAy, float TamA)
    {
        float ret;
        ret =  ((PosMy - PosAy) / TamA)* MaxAcel;
        return ret;
    }


    /// <summary>
    /// Applies the same scaling horizontally with MaxRot.
    /// </summary>
    public float Rot(float PosMx, float PosAx, float TamA)
    {
        float ret;
        ret =  ((PosMx - PosAx) / TamA)* MaxRot;
        return ret;
    }

    /// <summary>
    /// Clamps endPoint to a circle of radius maxDistance around midPoint: midPoint (0,0), endPoint
    /// (6,8) and maxDistance 5 give distance 10, direction (0.6,0.8) and result (3,4); dirVector is
    /// updated only when clamping.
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
        else
        {
            return endPoint;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
       

        // Contact with an enemy or a pickup cuts speed to 1 while keeping the direction.
        if (collision.gameObject.tag == "Enemy")
        {
            GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized;
        }

        // Only instantiated copies match these names, since only they carry the "(Clone)" suffix.
        if (collision.gameObject.name == "PowerUp(Clone)")
        {
            
	GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized;
            // A power-up starts a transformation only when the player is not already transformed,
            // so it does not restart the countdown.
            if(transforme == false){
            	Transformation();
            	transforme = true;
            }
            
            Destroy(collision.gameObject);
        }

        if (collision.gameObject.name == "Coin(Clone)")
        {
            coinsound.Play();
            
				// The coin total is saved to "Dinheiro" immediately; Start reloads it.
				coin++;
			PlayerPrefs.SetInt("Dinheiro",coin);
PlayerPrefs.SetInt("Dinheiro",coin);
 PlayerPrefs.SetInt("Dinheiro",coin);

			GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized;
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.name == "HeartObj(Clone)")
        {
            coinsound.Play();

            // Health is stored before Update clamps vida to 5, and Update does not write the
            // clamped value back.
            vida += 1;
            PlayerPrefs.SetInt("VIDA",(int)vida);
            GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity.normalized;
            Destroy(collision.gameObject);
        }
    }

    /// <summary>
    /// Dash: after targetMode, it spends 20 energy, spawns the effect and hit objects, moves
    /// forward at Dashvelocity for 0.15 s and holds still for 0.15 s. It then clears Dash so
    /// another dash can start.
    /// </summary>
    public IEnumerator Investidaatk()
    {
        
       

        yield return new WaitForSeconds(targetMode);
        energia = energia - 20;
        
	// Tenergia is reduced only when it is not negative, and it can drop below 0 until Update
	// clamps it, so 5 becomes -15.
	if(Tenergia >= 0) {
       Tenergia -= 20;
}

        GameObject kb = (GameObject)Instantiate(Dasheffect, targetkiblast.transform.position, transform.rotation);
        
        GameObject kb1 = (GameObject)Instantiate(Dashatk, targetkiblast.transform.position, transform.rotation);
        GetComponent<Rigidbody>().velocity = transform.forward * Dashvelocity;
        yield return new WaitForSeconds(0.15f);
        StopMoviment = true;
        yield return new WaitForSeconds(0.15f);
        StopMoviment = false;
        Dash = false;
    }

    /// <summary>
    /// Locks control only after the targetMode wait, then waits a 1 s windup, spawns investieffect,
    /// clears investida and unlocks 0.3 s later.
    /// </summary>
    public IEnumerator Cannon()
    {
        
      yield return new WaitForSeconds(targetMode);
        control = false;
StopMoviment = true;
        energia = energia - 50;
if(Tenergia >= 0) {
       Tenergia -= 50;
}
        

        yield return new WaitForSeconds(1);

        GameObject kb = (GameObject)Instantiate(investieffect, targetkiblast.transform.position, transform.rotation);
 
               
        investida = false;
yield return new WaitForSeconds(0.3f);
control = true;
StopMoviment = false;
    }

    /// <summary>
    /// The spawned Kiblast prefab needs a Rigidbody, which gets the player's forward direction
    /// times kiblastvelocity; kame is cleared only after the spawn, so its clip plays through the
    /// windup.
    /// </summary>
    public IEnumerator KiBlast()
    {
       
       
        yield return new WaitForSeconds(targetMode);
        energia = energia - 15;
        
	if(Tenergia >= 0) {
       Tenergia -= 15;
}

        yield return new WaitForSeconds(1);

        GameObject kb = (GameObject)Instantiate(Kiblast, targetkiblast.transform.position, transform.rotation);
        kb.GetComponent<Rigidbody>().velocity = transform.forward * kiblastvelocity;
        kame = false;
    }

     /// <summary>
     /// Unlike Cannon, this locks control before the targetMode wait and spawns with
     /// targetkiblast's own rotation.
     /// </summary>
     public IEnumerator kiexpansion()
    {
         control = false;
StopMoviment = true;
       
       yield return new WaitForSeconds(targetMode);
        energia = energia - 50;
        
	if(Tenergia >= 0) {
       Tenergia -= 50;
}

        yield return new WaitForSeconds(1);

        GameObject kb = (GameObject)Instantiate(kiexpansionatk, targetkiblast.transform.position, targetkiblast.transform.rotation);
       
        kiexp = false;
yield return new WaitForSeconds(0.3f);
control = true;
StopMoviment = false;
    }

    /// <summary>
    /// Punch: no energy cost; soco stays true for 0.5 s, which blocks new punches and charging.
    /// </summary>
    public IEnumerator Socoatk()
    {
        yield return new WaitForSeconds(0.5f);
        GameObject sc = (GameObject)Instantiate(socoatk, targetkiblast.transform.position, transform.rotation);

        soco = false;
    }

    /// <summary>
    /// Restarts the countdown from tcTime and spawns the aura at the player; Update calls it from
    /// the Tenergia meter and OnCollisionEnter calls it for power-ups.
    /// </summary>
    public void Transformation()
    {
        transformcolldown = tcTime;
        Instantiate(aura, transform.position, transform.rotation);
        transforme = true;
    }

/// <summary>
/// Stores the new point and moves the kill baseline so the same kills are not counted again.
/// </summary>
public void LevelExpUp(){
		levelExp += 1;
		PlayerPrefs.SetInt("levelExpKami", (int)levelExp);
		inimigosmortos1 = inimigosmortos;
	}
	
	/// <summary>
	/// Resets experience and raises Level by one; FixedUpdate caps it at 100.
	/// </summary>
	public void LevelUp(){
		levelExp = 0;
		PlayerPrefs.SetInt("levelExpKami", (int)levelExp);
		Level += 1;
		PlayerPrefs.SetInt("LevelKami", (int)Level);
	}
	
	/// <summary>
	/// Takes away one health and stores it; Update destroys the object once vida reaches 0.
	/// </summary>
	public void VidaA(){
		vida -= 1;
		
	
		PlayerPrefs.SetInt("VIDA",(int)vida);
		
		
	}
}
