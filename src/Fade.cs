/*
 * Lowers a GUITexture's alpha from 1 to 0 over fadeTim seconds after start. When FOut is set, it
 * also waits InicFadeOut seconds and then raises the alpha from 0 to 1. Both phases share the Tim
 * counter, which resets to 0 when a phase ends.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Fade : MonoBehaviour
{
    public GUITexture guia;
    public float Tim = 0.0f;
    public float fadeTim = 0.0f;
    public float InicFadeOut = 0.0f;
    public bool FOut;
    public bool FadeIn;
    public bool FadeOut;
    
    public virtual void Start()
    {
        FadeIn = true;
        FadeOut = false;
        Tim = 0;
        if (FOut) StartCoroutine(IniciarFadeOut());
    }
    
    public virtual void Update()
    {
        if (FadeIn || FadeOut) Tim += Time.deltaTime;
        float lerp;
        Color color;
        if (FadeIn)
        {
            // Example: fadeTim 2 and Tim 0.5 give an alpha of 0.75. On the last frame Tim has
            // passed fadeTim, so the alpha overshoots slightly below 0.
            lerp = 1 - Tim / fadeTim;
            color = guia.color;
            color.a = lerp;
            guia.color = color;
            if (Tim > fadeTim)
            {
                Tim = 0;
                FadeIn = false;
            }
        }
        if (FadeOut)
        {
            lerp = Tim / fadeTim;
            color = guia.color;
            color.a = lerp;
            guia.color = color;
            if (Tim > fadeTim)
            {
                Tim = 0;
                FadeOut = false;
            }
        }
    }
    
    public virtual IEnumerator IniciarFadeOut()
    {
        yield return new WaitForSeconds(InicFadeOut);
        FadeOut = true;
    }
}
