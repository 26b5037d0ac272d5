using System;
using UnityEngine;

[System.Serializable]
public class Selectcharacter : MonoBehaviour
{
	public GUITexture [] chars = new GUITexture[6];// o usu[ario vai apertar nesses object=b[ajogos para escolher o personagem do jogo
	public GameObject [] area = new GameObject[6] ;//local onde a c[amera vai aontrar na parte da selec[ao de personagem para veficar rar as 	naves
	public int PlayerSelecionado;//este  o player selecionado 1
	public int[] PlayerAberto = new int[6];//este  os player na array os que esta liberado ou n[o(neste caso so o 1 esta liberado)
	public GameObject [] CharSelecionado = new GameObject[6];// esos sao as naves ou objetos que aparece na tela quando o player  seleccato 1	
	public GameObject cam; // esta  a camera que vai esta mover a nave
		
	public virtual void Awake()// aqui quando o jogo comesa sempre tera que selecionar o player 1 e o player 1 senpre esta liberado igual a 	o1
	{
		 PlayerSelecionado = 1;	
		 PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado);
		 
		PlayerAberto[1]=1;	 		
		PlayerAberto[2]=PlayerPrefs.GetInt("PlayerLocked2");
		PlayerAberto[3]=PlayerPrefs.GetInt("PlayerLocked3");
		PlayerAberto[4]=PlayerPrefs.GetInt("PlayerLocked4");
		PlayerAberto[5]=PlayerPrefs.GetInt("PlayerLocked5");
	}
	
	public virtual void Start () 
	{
			PlayerSelecionado = PlayerPrefs.GetInt("PlayerSelecionado");
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado);
	}
	
	public virtual void Update ()
	{

		if (Input.GetMouseButtonDown(0) && chars[1].HitTest(Input.mousePosition))// aqui faz a a verifica[ao se o player acabou de clicar no botao 
		{
			PlayerSelecionado=1; // e se o player esta liberado o jogo ira selecionar o player 1	
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado); 
			if (PlayerAberto[1] == 1){
				PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado); 
			}
		}	
		
		if (PlayerSelecionado == 1) {
			cam.transform.position = area[1].transform.position; // esta ordem serve para a camera se direcionar para a nave certa na selec[ao de personagem
			CharSelecionado[1].active=true; 
		}
		else {
			CharSelecionado[1].active=false; 
		}
		
		if (Input.GetMouseButtonDown(0) && chars[2].HitTest(Input.mousePosition))
		{
			PlayerSelecionado=2;
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado);
			if (PlayerAberto[2] == 1){
				 PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado);
			}
		}	
		
		if (PlayerSelecionado == 2) {
			cam.transform.position = area[2].transform.position;
			CharSelecionado[2].active=true; 
		}
		else {
			CharSelecionado[2].active=false; 
		}

		if (Input.GetMouseButtonDown(0) && chars[3].HitTest(Input.mousePosition))
		{
			PlayerSelecionado=3;
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado);
			if (PlayerAberto[3] == 1){
				 PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado);
			}
		}	
		
		if (PlayerSelecionado == 3) {
			cam.transform.position = area[3].transform.position;
			CharSelecionado[3].active=true; // esta ordem serve para a camera se direcionar para a nave certa na selec[ao de personagem
		}
		else {
			CharSelecionado[3].active=false; //// esta ordem serve para nao aparecer nenhuma nave na selec[ao de personagem quando nao foi selecionado antes
		}	
	
		if (Input.GetMouseButtonDown(0) && chars[4].HitTest(Input.mousePosition))
		{
			PlayerSelecionado=4;
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado);
			if (PlayerAberto[4] == 1){
				PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado);
			}
		}	
		
		if (PlayerSelecionado == 4) {
			cam.transform.position = area[4].transform.position;
			CharSelecionado[4].active=true; // esta ordem serve para a camera se direcionar para a nave certa na selec[ao de personagem
		}
		else {
			CharSelecionado[4].active=false; //// esta ordem serve para nao aparecer nenhuma nave na selec[ao de personagem quando nao foi selecionado antes
		}	
	
		if (Input.GetMouseButtonDown(0) && chars[5].HitTest(Input.mousePosition))
		{
			PlayerSelecionado=5;
			PlayerPrefs.SetInt("PlayerSelecClick",PlayerSelecionado);
			if (PlayerAberto[5] == 1){
				PlayerPrefs.SetInt("PlayerSelecionado",PlayerSelecionado);
			}
		}	
		
		if (PlayerSelecionado == 5) {
			cam.transform.position = area[5].transform.position;
			CharSelecionado[5].active=true; // esta ordem serve para a camera se direcionar para a nave certa na selec[ao de personagem
		}
		else {
			CharSelecionado[5].active=false; //// esta ordem serve para nao aparecer nenhuma nave na selec[ao de personagem quando nao foi selecionado antes
		}			
	}
}
