/*
 * Acts as an enemy projectile. When it touches an object named Trunks(Clone), Buu(Clone),
 * Vegeta(Clone), Goku(Clone) or Pikkon(Clone), it calls that object's VidaA, spawns the hit prefab
 * at the projectile's position and destroys itself. Objects with any other name leave it alive.
 */
using System;
using UnityEngine;

[Serializable]
public class KiblastEnemi : MonoBehaviour
{
    public GameObject hit;
    
    public virtual void Start()
    {
        // IgnoreLayerCollision changes the global physics settings, not just this object. Each
        // spawned projectile reapplies the same three layer pairs for the whole scene.
        Physics.IgnoreLayerCollision(11, 15, true);
        Physics.IgnoreLayerCollision(9, 11, true);
        Physics.IgnoreLayerCollision(11, 12, true);
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnCollisionEnter(Collision collision)
    {
        if ((collision.gameObject.name == "Trunks(Clone)"))
        {
            GameObject trunksObject = collision.gameObject;
            // The cast expects the matching component, because GetComponent returns null if the
            // named object lacks it.
            Trunks trunksScript = (Trunks)trunksObject.GetComponent(typeof(Trunks));
            trunksScript.VidaA();
            Instantiate(hit, transform.position, transform.rotation);
            // Destroy waits until the end of the frame. The five names differ, so at most one
            // branch runs per collision.
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Buu(Clone)"))
        {
            GameObject buuObject = collision.gameObject;
            Buu buuScript = (Buu)buuObject.GetComponent(typeof(Buu));
            buuScript.VidaA();
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Vegeta(Clone)"))
        {
            GameObject vegetaObject = collision.gameObject;
            Vegeta vegetaScript = (Vegeta)vegetaObject.GetComponent(typeof(Vegeta));
            vegetaScript.VidaA();
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Goku(Clone)"))
        {
            GameObject gokuObject = collision.gameObject;
            Goku gokuScript = (Goku)gokuObject.GetComponent(typeof(Goku));
            gokuScript.VidaA();
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Pikkon(Clone)"))
        {
            GameObject pikkonObject = collision.gameObject;
            Pikkon pikkonScript = (Pikkon)pikkonObject.GetComponent(typeof(Pikkon));
            pikkonScript.VidaA();
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
