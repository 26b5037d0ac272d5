/*
 * Damages one of four named characters while overlapping them, then removes itself. For an object
 * named Trunks(Clone), Buu(Clone), Vegeta(Clone) or Goku(Clone), it takes 1 from that object's
 * vida field, spawns the hit prefab and destroys its own GameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class ImpactWave : MonoBehaviour
{
    public GameObject hit;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnTriggerStay(Collider collision)
    {
        if ((collision.gameObject.name == "Trunks(Clone)"))
        {
            GameObject trunksObject = collision.gameObject;
            // The named object must carry the matching script, because GetComponent returns null
            // otherwise.
            Trunks trunksScript = (Trunks)trunksObject.GetComponent(typeof(Trunks));
            trunksScript.vida = trunksScript.vida - 1;
            // Only this branch spawns hit at the other object's position. The other three use this
            // object's own position.
            Instantiate(hit, collision.transform.position, transform.rotation);
            // Destroy is deferred to the end of the frame. The four names differ, so at most one
            // branch runs per call.
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Buu(Clone)"))
        {
            GameObject buuObject = collision.gameObject;
            Buu buuScript = (Buu)buuObject.GetComponent(typeof(Buu));
            buuScript.vida = buuScript.vida - 1;
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Vegeta(Clone)"))
        {
            GameObject vegetaObject = collision.gameObject;
            Vegeta vegetaScript = (Vegeta)vegetaObject.GetComponent(typeof(Vegeta));
            vegetaScript.vida = vegetaScript.vida - 1;
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if ((collision.gameObject.name == "Goku(Clone)"))
        {
            GameObject gokuObject = collision.gameObject;
            Goku gokuScript = (Goku)gokuObject.GetComponent(typeof(Goku));
            gokuScript.vida = gokuScript.vida - 1;
            Instantiate(hit, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
