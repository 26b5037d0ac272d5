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
        if (obj == null) Destroy(gameObject);
        float scaleX = x;
        Vector3 scale = gameObject.transform.localScale;
        scale.x = scaleX;
        gameObject.transform.localScale = scale;
        float scaleZ = x;
        Vector3 scaleAfter = gameObject.transform.localScale;
        scaleAfter.z = scaleZ;
        gameObject.transform.localScale = scaleAfter;
        x += Time.deltaTime * tim;
        if (x > maxy) x = maxy;
    }
}
