using UnityEngine;

[System.Serializable]
public class cameralimits : MonoBehaviour
{
	public float xleftLimit;
	public float xrightLimit;
	public float yleftLimit;
	public float yrightLimit;
	public float zz;
	public float zzz;
	public Transform player; // esta variavel serve para "buscar o seu player nos levels onde ter camera fixa"
	public int find;  // aqui serve para relacionar o player na propria cena
	
	public cameralimits()
	{
	}
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		if(player == null && find == 0 && GameObject.FindGameObjectWithTag("Player")) // aqui est a nica funo que eu usei para 'pegar (ou procurar) o player na fase em questo
		player = GameObject.FindGameObjectWithTag("Player").transform;
		if (player) // esta informao serve para o jogo saber que os player ja esta sendo buscad
		{
		find = 1; // varivel que torna o level de busca por player verdadeiro
		Vector3 posicao = transform.position;
		posicao.x = player.transform.position.x;
		transform.position = posicao;
		posicao = transform.position;
		posicao.z = player.transform.position.z - zzz;
		transform.position = posicao;
		}
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, xleftLimit, xrightLimit), zz, Mathf.Clamp(transform.position.z, yleftLimit, yrightLimit));
	}
}
