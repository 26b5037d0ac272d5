using UnityEngine;
using System.Collections;

[System.Serializable]
public class Trunks : MonoBehaviour {
	public Transform Limite; //IMAGEM DO LIMITE DO ANALOGICO, PONHA
	public Transform Analogico;//IMAGEM DO ANALOGICO, PONHA

	public Transform Botao; //Se tiver usando ipad, pode botar isso
	public Transform Botao2;
	public Transform Botao3;
	public Transform Botao4;

	public GameObject Kiblast; //selecione o Prefab do ataque
	public GameObject targetkiblast; //objeto onde o ataque irá sair
	public float kiblastvelocity; //Velocidade da ataque

	public Vector2 PosClique; //Vetor da posição do toque da TELA
	public Vector2 PosLimite; //Vetor da posição do Limite do analogico
	public Touch Toque; // Toques na Tela.
	public float distancia; //Serve para Medir a Distancia entre um vetor e outro.
	public float   raio; //Raio do Limite.
	public bool tocouAnalogico; //Caso falso, o Analogico está no Centro, caso Verdadeiro, está sendo tocado.
	
	public float  MaxAcel; //VELOCIDADE DO PERSONAGEM
	public float AcelAtual; //Serve para desacelerar o personagem de forma gradual.
	
	public float MaxRot; //Velocidade de rotação do personagem, mude nao, deixa em 400
	public float RotAtual; //Serve para desacelerar a rotação de forma gradual.
	
	public float rotspeed;
	
	public float a; //Raio X do limite.
	public float b; //Raio Y do limite.
	
	public float distance;
	
	public GUITexture anlgc;
	public float radius = 5;
	public float maxDistance;
	public float dist;
	public Vector2 dirVector;
	public Rect pixelInset;
	public float normalMultiplier;
	public Transform ad;
	public Vector3 destinationposition;
	public Transform ad1;
	public Vector3 movement;
	public Vector3 aceeel;
	
	public bool investida;
	public bool kame; //Ao marcar como true, vc dispara esse ataque, idem para os outros golpes.
	public float investidavelocity;
	public GameObject investidaat;
	public GameObject investieffect;
	
	public bool Dash; //Esse é o dash, que lança o personagem para frente.
	public float Dashvelocity;
	public GameObject Dashatk;
	public GameObject Dasheffect;
	
	public float energia; //BARRA DE ENERGIA, ESSE VALOR PODE MUDAR A VONTADE
	
	public bool soco; // SOCO
	public GameObject socoatk;
	
	public float  vida; //BARRA DE VIDA, ESSE VALOR PODE MUDAR A VONTADE
	
	//*************************************************************
	public float targetMode; //NAO MEXA, DELETARIA NAO SEI PAQ NAO
	
	public bool control;
	public bool StopMoviment;
	public Color col;
	
	public bool transforme; //Transformar em SSS
	public float transformcolldown;
	public float tcTime; //Tempo que leva para deixar de ser sss
	public GameObject aura; //Aura que aparece qdo o personagem vira sss
	public bool kiexp; // Kiexplosion
	public GameObject kiexpansionatk;
	
	public int coin; //Dinheiro Ganho.
	public AudioSource coinsound; //Som de ganhar moeda
	
	public int inimigosmortos;
	public int inimigosmortos1;
	public float levelExp;
	public float Level;
	
	public bool AtivarMove; //Ativar Movimentação por Botão
	public int touchcount; //Contagem de Toques na Tela
	public GUITexture area; //Area de toque, por enquanto...., tudo..
	
	public bool Mouse; //Ativar Mouse, para Computador
	public Vector3 vel; //Velocidade do Mouse
	public Vector3 velocidadeVec; //Velocidade do Personagem
	public float Velocidade; //Velocidade do personagem.
	public bool charge;
	public GameObject chargeeffect;
	public GameObject cha;
	public int aa;
	public float Tenergia; //Transformation Meter
	
	public int vid; //Chamar CachaVida
	
	public IEnumerator Start () {
		energia = 100;
		
		PlayerPrefs.SetInt("VIDA", (int)vida);
		coin= PlayerPrefs.GetInt("Dinheiro");

		Physics.IgnoreLayerCollision(8, 10, true); //Para o personagem, tenho que esperar que o ambiente termine de gerar, por isso essa gambiarra, ele não atravessa o cenário, idem para o Shadow.
		Physics.IgnoreLayerCollision(10, 15, true); //Para o personagem não bater no Inimigo.
		Limite = GameObject.Find("LimiteAnalogico").transform; //Caso o Analogico e Limite e seus Pais não mudem com o personagem, isso n é necessario.
		Analogico = GameObject.Find("analogico").transform;
		Botao = GameObject.Find("Botao1").transform;
		Botao2 = GameObject.Find("Botao2").transform;
		Botao3 = GameObject.Find("Botao3").transform;
		Botao4 = GameObject.Find("Botao4").transform;

		area = GameObject.Find("AreaDeToque").guiTexture; //Por enquanto, a area de toque para o personagem andar é a tela inteira, mudanças serão necessarias.
		levelExp = PlayerPrefs.GetInt("levelExpTrey");
		Level = PlayerPrefs.GetInt("LevelTrey");
		inimigosmortos1 = inimigosmortos;
		yield return new WaitForSeconds(1);
		control = true;
		

}

	public  void Awake () { //Esse Awake serve para qdo vc toca na Tela ao mesmo tempo mais de uma habilidade minha, assim ele não buga a animação, e faz todas as animações corretamente.
		animation["voo_parado"].layer = 1;
 
		animation["voo"].layer = 2;
 
		animation["Kiblast"].layer = 3;
		animation["investida"].layer = 3;
		animation["kame"].layer = 3;
		animation["RiseAttack"].layer = 3;
		animation["Charge"].layer = 3;
	}
	
	public void FixedUpdate () {
		inimigosmortos = PlayerPrefs.GetInt("inimigosmortos");
		levelExp = PlayerPrefs.GetInt("levelExpTrey");
		Level= PlayerPrefs.GetInt("LevelTrey");
		
		if (inimigosmortos > inimigosmortos1) LevelExpUp(); //Ganhando Exp Mechendo nos inimigos.
		if ( levelExp > 30) LevelUp();
		
		if ( Level > 100) { 
			Level = 100;
			PlayerPrefs.SetInt("LevelTrey", (int)Level);
		}
	}

	
	public void Update () {
		if (vida < 0 )  vida = 0; //Não pode passar de 0;
		if ( vida > 5 ) vida = 5; //Não pode passar de 5;
		
		if (vida == 0 )  Destroy (gameObject); //Se perder, destroi.

		energia += Time.deltaTime * 5; //Energia Aumentando Gradualmente.
		
		if (energia < 0) energia = 0;
		if (Tenergia < 0) Tenergia = 0; //transbar controlar
		if (energia > 100) energia = 100;
		
		if (energia == 100 && charge == true) Tenergia += Time.deltaTime * 10; //Carregando Tenergia se estiver carregando ki.

		
		if (charge == true) { //Parando o movimento enquanto carrega ki.
			control = false; //Trunks n está controlavel
			StopMoviment = true; //Trunks não se movimenta.
		}
		if (Tenergia > 100) {Transformation(); //ativa transformação.
			Tenergia = 0; //zera barra.
		}
		
		
		if (transforme == true) { //Iniciar Contagem de tempo para terminar a transformação.
			if (transformcolldown > 0 ) transformcolldown -= Time.deltaTime;
			if (transformcolldown < 0 ) {
				transformcolldown = 0;
				transforme = false;
			}
		}

		if (rigidbody.velocity == Vector3.zero && charge == false) animation.CrossFade("voo_parado");
  
		if (kame == true) animation.CrossFade("Kiblast"); //Para todos os ataques.
  
		if (investida == true) animation.CrossFade("kame");

		if (kiexp == true) animation.CrossFade("RiseAttack");
		
		if (StopMoviment == true) rigidbody.velocity = Vector3.zero; //Zera a velocidade do Rigidbody, isso faz com que o personagem não se mova se a variavel for verdadeira.

		
		if (soco == true) { //SOCO
			animation.CrossFade("investida");
			animation["investida"].speed = 2;
		}

  
		if (Dash == true) { //Dash
			animation.CrossFade("voo");
			animation["voo"].speed = 2;
		}

		
		if (charge == true) {
			energia += Time.deltaTime * 5; //Aumento de ki enquanto carrega.
			animation.CrossFade("Charge"); //Animação de carregar.
		}
		
		Vector2 h = Vector2.zero, n = Vector2.zero, z = Vector2.zero, ab = Vector2.zero; //Deslocamentos do analogico, limitados.
		
		if (Mouse == true ) { //Para computador, teclas.
			
			
			if (Input.GetButtonDown("Fire1") && soco == false ) { //SOCO
				soco = true; //ativar variavel
				StartCoroutine(Socoatk()); //ativar efeito
			}
			
			if (Input.GetButton("Fire1") && soco == false) { //CHARGE
				
				if (aa < 1) { 
					Instantiate(chargeeffect, transform.position, transform.rotation);
					aa = 1;
				}
				cha = GameObject.Find("Charge(Clone)"); //Localiza o Clone, definindo posição do Charge
				charge = true; //Ativar Variavel
			}
			else if (charge == true) { //Caso o jogador não segure mais a tecla para carregar:
				charge = false; //Não carrega
				if (cha != null) Destroy(cha.gameObject); //Usa a variavel "cha" para localizar o objeto que será destruido.
				aa = 0; //volta para 0
				control = true; //trunks controlavel
				StopMoviment = false; //pode se mover.
			}

			
			if (Input.GetButtonDown("Investida") && energia > 10 && Dash == false) { //Dash
				Dash = true; //ativa variavel
				StartCoroutine(Investidaatk()); //ativa efeito
			}
			
			if (Input.GetButtonDown("Fire2") && energia > 50) { //Se o Fogo2 for Usado, Ataca, se status for sss, kiexp
				if (transforme == false) { //kiexp
					kiexp = true;
					StartCoroutine(kiexpansion());
				}
				else { //ataca
					investida = true;
					StartCoroutine(Cannon());
				}
			}
			
			if (Input.GetButtonDown("Fire3") && energia > 15) {
				kame = true;
				StartCoroutine(KiBlast()); //Chama e usa o Ataque.
			}

			ad = (Transform)GetComponent(typeof(Transform));//ANALOGICO PELO MOUSE
			pixelInset = Analogico.guiTexture.pixelInset;
			
			tocouAnalogico = false; //Por padrão, não tocou em nada.
			PosLimite.x=(Screen.width/2)+Limite.guiTexture.pixelInset.position.x+(Limite.guiTexture.pixelInset.width/2); //Descobre a posição do limite do analogico em pixels.
			PosLimite.y=(Screen.height/2)+Limite.guiTexture.pixelInset.position.y+(Limite.guiTexture.pixelInset.height/2);
			
			raio = Limite.guiTexture.pixelInset.width/2; //Raio: Para não sair dos limites circulares.
			
			
			if( Input.GetMouseButton(0) && Dash == false ){ //para todos os cliques
				animation.CrossFade("voo"); //ANIMAÇÃO DE VOO
				Vector2 PosTocCli = Input.mousePosition; //Serve para calcular o segurar o dedo na tela.
				tocouAnalogico = true; //(Caso n0 esteja tocando, ele nao anda!)
				
				PosClique=Input.mousePosition; //COORDENADAS DO TOQUE
				distancia = Vector2.Distance(PosClique,PosLimite); //Distancia entre os dois, o limite (Centro da bolinha) e o lugar onde clicou.
				
				a = Limite.guiTexture.pixelInset.width/2;
				b = Limite.guiTexture.pixelInset.height/2;
				
				
				Rect insetAnalogico = Analogico.guiTexture.pixelInset;
				insetAnalogico.x=(PosClique.x-(Screen.width/2))-Limite.guiTexture.pixelInset.width/2; //Faz a bolinha seguir a posição do toque na Tela.
				insetAnalogico.y=(PosClique.y-(Screen.height/2))-Limite.guiTexture.pixelInset.height/2;
				Analogico.guiTexture.pixelInset = insetAnalogico;
				
				
				h = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position; //Serve para constranger o limite do analogico.
				h = Vector2.ClampMagnitude(h, raio);
				
				n = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
				n = Vector2.ClampMagnitude(n, raio / Screen.width);
				
				Vector2 vecterWorld = h + Limite.guiTexture.pixelInset.position;
				insetAnalogico.position = vecterWorld;
				Analogico.guiTexture.pixelInset = insetAnalogico;
				
				AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y,PosLimite.y,Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
				RotAtual = Mathf.Lerp(RotAtual,Rot(PosClique.x,PosLimite.x,Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
			}

			
			if (tocouAnalogico == false){ 
				Rect insetAnalogico = Analogico.guiTexture.pixelInset;
				insetAnalogico.x= Limite.guiTexture.pixelInset.position.x; //Se nao tiver tocando, voltar ao centro
				insetAnalogico.y= Limite.guiTexture.pixelInset.position.y; //Se nao tiver tocando, voltar ao centro
				Analogico.guiTexture.pixelInset = insetAnalogico;
				
				AcelAtual = Mathf.Lerp(AcelAtual,0,Time.deltaTime); //CONTROLE DE ACELERAÇÃO
				RotAtual= Mathf.Lerp(RotAtual,0,Time.deltaTime);} //CONTROLE DE ROTAÇÃO
				
			else if (control == true ) { //CONTROLE DO MOVIMENTO
				
				if (h.x > 0 )  velocidadeVec.x = Velocidade *1;		
				if (h.x < 0 )  velocidadeVec.x = Velocidade *-1;			
				if (h.y > 0 )  velocidadeVec.y = Velocidade *1;		
				if (h.y < 0 )  velocidadeVec.y = Velocidade *-1;					
				transform.rigidbody.velocity = new Vector3 ( n.x * Velocidade, 0 , n.y * Velocidade );
				vel = new Vector3(h.x,0,h.y); //para Apk, Vetor com todas as coordenadas, baseado nas alterações que o analogico fez no personagem.
				
				transform.rotation = Quaternion.Lerp( transform.rotation , Quaternion.LookRotation( rigidbody.velocity ) , Time.deltaTime * rotspeed );
				
			}
		}
		else {
			foreach( Touch touch in Input.touches ) { //SE FOR POR TOQUE
				for(int i = 0; i < Input.touchCount; i++) { //Somador de toque.
					if (Botao.guiTexture.HitTest(Input.GetTouch(i).position)) { //ATAQUE 1
						if (Input.GetTouch(i).phase == TouchPhase.Began && Botao.guiTexture.HitTest (touch.position) && energia > 15 && control == true) {
							kame = true; //Estado de Controle
							StartCoroutine(KiBlast());
						}
					}
					if (Botao3.guiTexture.HitTest(Input.GetTouch(i).position) || charge == true) { //ATAQUE CHARGE
						if (Input.GetTouch(i).phase == TouchPhase.Began && Botao3.guiTexture.HitTest (touch.position) && soco == false && control == true) {
							soco = true;
							StartCoroutine(Socoatk());
						}
						if (Input.GetTouch(i).phase == TouchPhase.Stationary && Botao3.guiTexture.HitTest (touch.position)) {
							if (soco == false && control == true) {
								if (aa < 1) {
									Instantiate(chargeeffect, transform.position, transform.rotation);
									aa = 1;
								}
								cha = GameObject.Find("Charge(Clone)");
								charge = true;
							}
						} else if (charge == true && (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)) {
							charge = false;
							if (cha != null) Destroy(cha.gameObject);
							aa = 0;
							control = true;
							StopMoviment = false;
						}
					}
					if (Botao4.guiTexture.HitTest(Input.GetTouch(i).position)) { //ATAQUE Dash
						if (Input.GetTouch(i).phase == TouchPhase.Began && Botao4.guiTexture.HitTest (touch.position) && energia > 15 && Dash == false && control == true) {
							Dash = true;
							StartCoroutine(Investidaatk());
						}
					}
					
					if (Botao2.guiTexture.HitTest(Input.GetTouch(i).position)) { //ATAQUE Kiexpansion / Investida
						if (Input.GetTouch(i).phase == TouchPhase.Began && Botao2.guiTexture.HitTest (touch.position) && energia > 50 && control == true) {
							if (transforme == false) {
								kiexp = true;
								StartCoroutine(kiexpansion());
							}
							else {
								investida = true;
								StartCoroutine(Cannon());
							}
						}
					}
					
				}
			}
			
			ad = (Transform)GetComponent(typeof(Transform)); //ISSO NEM PRECISARIA TAR AQUI, MAS NAO DÁ PARA DAR A DESCRIÇÃO AI EM BAIXO
			pixelInset = Analogico.guiTexture.pixelInset;
			
			tocouAnalogico = false; //GERALEMENTE NÃO TOCOU EM NADA.....
			PosLimite.x=(Screen.width/2)+Limite.guiTexture.pixelInset.position.x+(Limite.guiTexture.pixelInset.width/2); //Descobre a posição do limite do analogico em pixels.
			PosLimite.y=(Screen.height/2)+Limite.guiTexture.pixelInset.position.y+(Limite.guiTexture.pixelInset.height/2);
			
			raio = Limite.guiTexture.pixelInset.width/2; //Descobre metade da proporção do Limite, Largura/2. Fará pq o limite seja sempre igual.
			
			foreach( Touch touch in Input.touches ) { //Segunda passada no For, Se for por toque.
				for(int i = 0; i < Input.touchCount; i++) {
					if (Input.GetMouseButton(0)) {
						if( area.guiTexture.HitTest(Input.GetTouch(i).position ) && Dash == false ){
							animation.CrossFade("voo"); //Animação Andando
							Vector2 PosTocCli = Input.GetTouch(i).position;
							tocouAnalogico = true;
							PosClique = Input.GetTouch(i).position; //Serve para verificar a posição da Bolinha do analogico em Pixels.
							distancia = Vector2.Distance(PosClique,PosLimite); //descobre se a bolinha está nos limites, calculando a distancia entre o Click e o Limite Central do Analogico.

							a = Limite.guiTexture.pixelInset.width/2; //Descobre o Eixo X do analogico, metade da medida total.
							b = Limite.guiTexture.pixelInset.height/2; //Descobre o Eixo Y do analogico, metade da medida total.


							Rect insetAnalogico = Analogico.guiTexture.pixelInset;
							insetAnalogico.x=(PosClique.x-(Screen.width/2))-Limite.guiTexture.pixelInset.width/2; //Faz o Analogico seguir a posição da bolinha.
							insetAnalogico.y=(PosClique.y-(Screen.height/2))-Limite.guiTexture.pixelInset.height/2; //Faz o Analogico seguir a posição da bolinha.
							Analogico.guiTexture.pixelInset = insetAnalogico;


							z = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position; //Serve para constranger o limite do analogico para andar.
							z = Vector2.ClampMagnitude(z, raio);
							
							ab = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
							ab = Vector2.ClampMagnitude(ab, raio / Screen.width);
							
							Vector2 vecterWorld = z + Limite.guiTexture.pixelInset.position;
							insetAnalogico.position = vecterWorld;
							Analogico.guiTexture.pixelInset = insetAnalogico;
							
							
							AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y,PosLimite.y,Limite.guiTexture.pixelInset.height/2), Time.deltaTime);
							RotAtual = Mathf.Lerp(RotAtual,Rot(PosClique.x,PosLimite.x,Limite.guiTexture.pixelInset.width/2), Time.deltaTime);
						}
					}
				}
			}
				if (tocouAnalogico == false){ // Se não tocou, ele deixa a bolinha no centro.
					Rect insetAnalogico = Analogico.guiTexture.pixelInset;
					insetAnalogico.x= Limite.guiTexture.pixelInset.position.x;
					insetAnalogico.y= Limite.guiTexture.pixelInset.position.y;
					Analogico.guiTexture.pixelInset = insetAnalogico;


					//SISTEMA DE MOVIMENTO
					AcelAtual = Mathf.Lerp(AcelAtual,0,Time.deltaTime); //CONTROLE DE ACELERAÇÃO
					RotAtual= Mathf.Lerp(RotAtual,0,Time.deltaTime);} //CONTROLE DE ROTAÇÃO
					
					
				else if (control == true) {
					if (z.x > 0 )  velocidadeVec.x = Velocidade *1;
					if (z.x < 0 )  velocidadeVec.x = Velocidade *-1;
					if (z.y > 0 )  velocidadeVec.y = Velocidade *1;
					if (z.y < 0 )  velocidadeVec.y = Velocidade *-1;

					rigidbody.velocity = new Vector3(ab.x * Velocidade, 0, ab.y * Velocidade);
					vel = new Vector3(z.x,0,z.y);

					transform.rotation = Quaternion.Lerp( transform.rotation , Quaternion.LookRotation( rigidbody.velocity ) , Time.deltaTime * rotspeed );
				}
		} 
	}

	
	
	
	
	
	
	
	
	
	
	public  float Move(float PosMy, float PosAy, float TamA){ //Controle de Aceleração do Analogico em apk
		float velocidade;
		velocidade = (((PosMy-PosAy)/TamA) *MaxAcel);
		return velocidade;
	}
	public float Rot(float PosMx, float PosAx, float TamA){ //Rotação do Analogico em Apk
		float rota;
		rota = (((PosMx-PosAx)/TamA)*MaxRot);
		return rota;
	}
	public Vector2 GetConstrainedPosition (Vector2 midPoint, Vector2 endPoint)
	{
		
		dist = Vector2.Distance( midPoint, endPoint);
	
		 if(Vector2.Distance( midPoint, endPoint) > maxDistance)
		{
			dirVector = endPoint - midPoint;
		dirVector.Normalize();
		 return (dirVector * maxDistance + midPoint);
		}
		else
		 return  endPoint ;
		
	}
	public void OnCollisionEnter (Collision collision){
		if (collision.gameObject.tag == "Enemy") rigidbody.velocity = rigidbody.velocity.normalized; //SERVE PARA REBATER OS INIMIGOS.
		
		if ( collision.gameObject.name == "PowerUp(Clone)" ) { //IDEM.
			rigidbody.velocity = rigidbody.velocity.normalized;
			if (transforme == false) {
				Transformation(); transforme = true;
			}
			Destroy(collision.gameObject);
		}
		if ( collision.gameObject.name == "Coin(Clone)" ) {
			coinsound.Play(); //EVIDENTE, POSSUI SOM PARA QUANDO PEGAR MOEDA.
			coin += 1; //QUANTIDADE DE MOEDA MUDAR AQUI
			PlayerPrefs.SetInt("Dinheiro",coin); //GRAVA O DINHEIRO
			PlayerPrefs.SetInt("Dinheiro",coin);
			PlayerPrefs.SetInt("Dinheiro",coin);
			rigidbody.velocity = rigidbody.velocity.normalized; //REBATE
			Destroy(collision.gameObject); //APAGA 
		}
		if ( collision.gameObject.name == "HeartObj(Clone)" ) { //SE PEGAR O HEART (CORAÇÃO)
			coinsound.Play();
			vida += 1; //+1 VIDA, INTEGRAL.
			PlayerPrefs.SetInt("VIDA", (int)vida); //GRAVARVIDA.DQ
			rigidbody.velocity = rigidbody.velocity.normalized; //REBATE
			Destroy(collision.gameObject); //APAGA
		}
	}
	public  IEnumerator Investidaatk() { //ATAQUE DASH
			yield return new WaitForSeconds(targetMode); //PEQUENO TEMPO ANTES DE PODER ATIRAR, PQ NAO DA UM ERRO NO RIGIDBODY.
			energia -= 20; //BAIXA A ENERGIA ORIGINAL
			if (Tenergia >= 0) Tenergia -= 20; //BAIXA TAMBEM O TENERGIA
			Instantiate( Dasheffect , targetkiblast.transform.position , transform.rotation ); //EFEITO
			Instantiate( Dashatk , targetkiblast.transform.position , transform.rotation );
			rigidbody.velocity = transform.forward  * Dashvelocity; //LANÇA O PERSONAGEM PARA FRENTE
		yield return new WaitForSeconds(0.15f); //DELAY, PODE DIMINUIR OCONTROLE
		StopMoviment = true; //MECANISMO PARA DIMINUIR O LAG DE ATAQUE.
		yield return new WaitForSeconds(0.15f);
		StopMoviment = false; //VOLTA A MOVIMENTAR
			Dash = false; //TERMINA VARIAVEL
		}
	public  IEnumerator Cannon() { //Investida/cannon
		yield return new WaitForSeconds(targetMode); //PEQUENO TEMPO ANTES DE PODER ATIRAR
		
		control = false; //TRAVA O CONTROLE
		StopMoviment = true;
		energia -= 50;
		if (Tenergia >= 0) Tenergia -= 50;
		
		yield return new WaitForSeconds(1.00f);
			GameObject kb = Instantiate(investieffect , targetkiblast.transform.position , transform.rotation ) as GameObject;
		investida = false;
		yield return new WaitForSeconds(0.3f); //PEQUENO DELAY
		control = true;
		StopMoviment = false;
	}
	public  IEnumerator KiBlast() { //MECANICA IDENTICA À DE CIMA
		yield return new WaitForSeconds(targetMode);
		energia -= 15;
		if (Tenergia >= 0) Tenergia -= 15;
		yield return new WaitForSeconds(1.00f); //DELAY
			GameObject kb = Instantiate(Kiblast , targetkiblast.transform.position , transform.rotation ) as GameObject;
			kb.rigidbody.velocity = transform.forward *  kiblastvelocity;
			kame = false; //ACABA EM UMA LINHA SIMPLES
		}
	public  IEnumerator kiexpansion() { //Ataque KiExplosion
		control = false;
		StopMoviment = true;
		yield return new WaitForSeconds(targetMode); //Tempo antes de se mexer de novo.
		energia -= 50;
		if (Tenergia >= 0) Tenergia -= 50;
		GameObject kb = Instantiate(kiexpansionatk , transform.position , transform.rotation ) as GameObject; //Cria Efeito.
		yield return new WaitForSeconds(1.00f);
		kiexp = false; //Termina Variavel.
		yield return new WaitForSeconds(0.3f);
		control = true;
		StopMoviment = false;
	}
	public  IEnumerator Socoatk() { //Ataque Soco.
		yield return new WaitForSeconds(0.5f); //Iniciar Animação.
		GameObject sc = Instantiate(socoatk , targetkiblast.transform.position , transform.rotation ) as GameObject; //Criar Evento.
		soco = false;
	}
	
	public void Transformation() { //Transforma em SSS.
		transformcolldown = tcTime;
		Instantiate(aura, transform.position, transform.rotation);
		
		transforme = true;
	}
	public void LevelExpUp(){ //Ganha Exp, Mechendo nos Inimigos.
		levelExp =levelExp + 1;
		PlayerPrefs.SetInt("levelExpTrey", (int)levelExp);
		inimigosmortos1 = inimigosmortos;
	}
	public void LevelUp() { //Sobe de Nivel
		levelExp = 0; //Zera Exp
		PlayerPrefs.SetInt("levelExpTrey", (int)levelExp);
		Level = Level+1; //Sobe LEvel
		PlayerPrefs.SetInt("LevelTrey", (int)Level);
	}
	public void VidaA () { //Tira Uma Vida
		vida -=1;
		PlayerPrefs.SetInt("VIDA", (int)vida);
		
		
	}	
}
