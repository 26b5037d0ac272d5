/*
 * Deals a hit when this object collides with a known enemy: it matches the enemy by exact clone
 * name, takes 10 from the health field of that enemy's script, spawns the two effect prefabs at
 * this object's pose, and destroys itself if destroi is set.
 */
using UnityEngine;

[System.Serializable]
public class Soco : MonoBehaviour
{
	public GameObject hit;
	public GameObject hit1;
	public bool destroi;
	public Soco()
	{
	}
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		
	}
	
	public virtual void  OnCollisionEnter ( Collision collision ){
		// Names are compared exactly, so only spawned copies whose name ends in (Clone) match; an
		// enemy with any other name takes no damage and spawns no effect.
		if (collision.gameObject.name == "inimigoNave1(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			// The enemy must carry an enemi component, since the cast result is used straight
			// away.
			enemi Script = (enemi)Hitt.GetComponent(typeof(enemi));
			// Damage is a flat 10 per collision; an enemy with inimigovida 30 reaches 0 after
			// three hits if nothing else changes it.
			Script.inimigovida -= 10;
			
			// Both effects appear at this object's position and rotation, not at the contact
			// point.
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			// Destroy takes effect at the end of the frame, so the remaining name checks still
			// run; since the names all differ, only one branch can match.
			Object.Destroy(gameObject);
			}
		}	
		if (collision.gameObject.name == "inimigoNave2(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			enemi Script = (enemi)Hitt.GetComponent(typeof(enemi));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}	
		if (collision.gameObject.name == "inimigoNave3(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			enemi Script = (enemi)Hitt.GetComponent(typeof(enemi));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}		
		if (collision.gameObject.name == "inimigoNave4(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			// This enemy type keeps its health on enemi2 rather than enemi, so it needs its own
			// cast.
			enemi2 Script = (enemi2)Hitt.GetComponent(typeof(enemi2));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}	
		if (collision.gameObject.name == "inimigoNave5(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			enemi Script = (enemi)Hitt.GetComponent(typeof(enemi));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}		
		
		
		
		
	// The Inimigo names map to three further script types, Enemi3, Enemi4 and EnemiRed, each with
	// its own inimigovida field.
	if (collision.gameObject.name == "Inimigo1(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			Enemi3 Script = (Enemi3)Hitt.GetComponent(typeof(Enemi3));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}	
		if (collision.gameObject.name == "Inimigo2(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			Enemi4 Script = (Enemi4)Hitt.GetComponent(typeof(Enemi4));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}	
		if (collision.gameObject.name == "Inimigo3(Clone)")
		{
			GameObject Hitt = collision.gameObject;
			EnemiRed Script = (EnemiRed)Hitt.GetComponent(typeof(EnemiRed));
			Script.inimigovida -= 10;
			
			Object.Instantiate(hit, transform.position, transform.rotation);
			Object.Instantiate(hit1, transform.position, transform.rotation);
			
			if (destroi == true) // se tiver como verdadeira, destruindo, caso contrario, no
			{
			Object.Destroy(gameObject);
			}
		}		
		
	}
}
