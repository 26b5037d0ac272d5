/*
 * Fires max projectiles in sequence once the object starts. Before each shot it waits tim seconds,
 * then spawns projectile i at target[i]'s pose with speed kiblastvelocity along that target's
 * forward.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class EnergiBallsLaucher : MonoBehaviour
{
    public float kiblastvelocity = 0.0f;
    public GameObject Kiblast;
    public float tim = 0.0f;
    public GameObject[] target = new GameObject[3];
    /// <summary>
    /// This must not exceed the length of target, or the indexing fails.
    /// </summary>
    public int max;
    
    public virtual void Start()
    {
        StartCoroutine(Laucher());
    }
    
    public virtual void Update()
    {
    }
    
    public virtual IEnumerator Laucher()
    {
        int i = 0;
        while (i < max)
        {
            yield return new WaitForSeconds(tim);
            GameObject kb = (GameObject)Instantiate(Kiblast, target[i].transform.position, target[i].transform.rotation);
            kb.rigidbody.velocity = target[i].transform.forward * kiblastvelocity;
            i++;
        }
    }
}
