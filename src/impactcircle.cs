/*
 * Grows this object's X and Z scale toward maxy at tim units per second, leaving Y alone. It
 * destroys the object once obj is gone.
 */
using System;
using UnityEngine;

[Serializable]
public class impactcircle : MonoBehaviour
{
    public float x = 0.0f;
    public float maxy = 0.0f;
    public float tim = 0.0f;
    public GameObject obj;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Unity's == treats a destroyed obj as null. Destroy is deferred, so scaling still runs
        // this frame.
        if (obj == null) Destroy(gameObject);
        Vector3 scale = gameObject.transform.localScale;
        scale.x = x;
        gameObject.transform.localScale = scale;
        scale = gameObject.transform.localScale;
        scale.z = x;
        gameObject.transform.localScale = scale;
        x += Time.deltaTime * tim;
        if (x > maxy) x = maxy;
    }
}
