/*
 * Turns the held primary mouse button into an on-screen analog stick made of two GUITextures,
 * Limite as the base and Analogico as the knob, and moves this rigidbody from the knob offset.
 * Each Update finds the base centre in pixels, places the knob under the cursor and clamps it to
 * the base radius. From that offset it sets velocity and a smoothed rotation. Released, the knob
 * returns to the base. Fire2 launches a Kiblast and Escape quits.
 */
using System;
using UnityEngine;

[Serializable]
public class njj : MonoBehaviour
{

public Transform Limite;
public Transform Analogico;
public Transform Botao;
public GameObject Kiblast;
public GameObject targetkiblast;
public float kiblastvelocity;
public Vector2 PosClique;
public Vector2 PosLimite;
public Touch Toque;
public float distancia;
public float raio;
public bool tocouAnalogico;
public float MaxAcel;
public float AcelAtual;
public float MaxRot;
public float RotAtual;

public float rotspeed;

public float a;
public float b;
public float distance;

public GUITexture anlgc;    // assign the gui texture to this var

public float radius = 5.0f;            // radius of the restricted area for the inner circle

public float maxDistance;            // radius of the restricted area for the outer circle

public float dist;

public Vector2 dirVector;    // temp vector for calculations

public Rect pixelInset;

public float normalMultiplier;

public Vector3 destinationposition;

public Transform ad;

public Vector3 movement;

public Vector3 aceeel;




public void Start () {
	
}

public void Update () {
if(Input.GetKey(KeyCode.Escape)) { Application.Quit(); }

if(Input.GetButtonDown("Fire2"))
{

KiBlast();

}

ad = GetComponent<Transform>();

pixelInset = Analogico.guiTexture.pixelInset;

    
    tocouAnalogico = false;
    
    // Treats pixelInset as an offset from the screen centre, so centre = half the screen + inset
    // corner + half the inset size. Example: an 800-wide screen with inset x -350 and width 100
    // gives 400 - 350 + 50 = 100.
    PosLimite.x = Screen.width / 2 + Limite.guiTexture.pixelInset.position.x + Limite.guiTexture.pixelInset.width / 2;
    
    PosLimite.y = Screen.height / 2 + Limite.guiTexture.pixelInset.position.y + Limite.guiTexture.pixelInset.height / 2;
    
    raio = Limite.guiTexture.pixelInset.width / 2;
    
    Vector2 toque = Vector2.zero;
    
    Rect inset;
    
    if(Input.GetMouseButton(0))
    {
        tocouAnalogico = true;
        
        PosClique = Input.mousePosition;
        
        distancia = Vector2.Distance(PosClique, PosLimite);
        
        if(distancia < raio)
        {
            inset = Analogico.guiTexture.pixelInset;
            inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
            Analogico.guiTexture.pixelInset = inset;
            
            inset = Analogico.guiTexture.pixelInset;
            inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
            Analogico.guiTexture.pixelInset = inset;
            // Both insets subtract the same screen and half-width terms, so toque equals the
            // cursor minus the base centre, e.g. cursor x 120 with centre 100 gives 20.
            toque = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
            
            // Lerp by Time.deltaTime closes that fraction of the gap each frame, so the value
            // eases toward its target instead of jumping.
            AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
            
            RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
        }
        else
        {
    a = Limite.guiTexture.pixelInset.width / 2;
    b = Limite.guiTexture.pixelInset.height / 2;

            inset = Analogico.guiTexture.pixelInset;
            inset.x = PosClique.x - Screen.width / 2 - Limite.guiTexture.pixelInset.width / 2;
            Analogico.guiTexture.pixelInset = inset;
            
            inset = Analogico.guiTexture.pixelInset;
            inset.y = PosClique.y - Screen.height / 2 - Limite.guiTexture.pixelInset.height / 2;
            Analogico.guiTexture.pixelInset = inset;
            
            
            toque = Analogico.guiTexture.pixelInset.position - Limite.guiTexture.pixelInset.position;
            
            // Outside the base, the offset is clamped to raio and the knob is moved back onto the
            // rim; a cursor 150 px right with raio 50 gives (50, 0).
            toque = Vector2.ClampMagnitude(toque, raio);
            
            inset = Analogico.guiTexture.pixelInset;
            inset.position = toque + Limite.guiTexture.pixelInset.position;
            Analogico.guiTexture.pixelInset = inset;
            
            print(PosLimite);
            
            print(PosClique);
            
            
            
            
            AcelAtual = Mathf.Lerp(AcelAtual, Move(PosClique.y, PosLimite.y, Limite.guiTexture.pixelInset.height / 2), Time.deltaTime);
            
            RotAtual = Mathf.Lerp(RotAtual, Rot(PosClique.x, PosLimite.x, Limite.guiTexture.pixelInset.width / 2), Time.deltaTime);
        
        }
    
    }
    
    if(!tocouAnalogico) {
      inset = Analogico.guiTexture.pixelInset;
      inset.x = Limite.guiTexture.pixelInset.position.x;
      Analogico.guiTexture.pixelInset = inset;
            
      inset = Analogico.guiTexture.pixelInset;
      inset.y = Limite.guiTexture.pixelInset.position.y;
      Analogico.guiTexture.pixelInset = inset;
        
        AcelAtual = Mathf.Lerp(AcelAtual, 0, Time.deltaTime);
        
        RotAtual = Mathf.Lerp(RotAtual, 0, Time.deltaTime);
    }
    else{
    // The pixel offset becomes X and Z velocity at 0.05 units per pixel, so a full 50-pixel push
    // gives 2.5 units per second, with no vertical speed.
    rigidbody.velocity = new Vector3 (toque.x * 0.05f, 0, toque.y * 0.05f);
    
    transform.rotation = Quaternion.Lerp (transform.rotation, Quaternion.LookRotation (rigidbody.velocity), Time.deltaTime * rotspeed);
    }

}




public float Move(float PosMy, float PosAy, float TamA) 
{
    // Dividing the offset by the half-size gives -1 to 1 inside the base, which is then scaled by
    // MaxAcel: 25 px with half-height 50 and MaxAcel 10 gives 5. Clicks beyond the base exceed
    // that range.
    float myValue = (PosMy - PosAy) / TamA * MaxAcel;
    
    return myValue;
}

public float Rot(float PosMx, float PosAx, float TamA) 
{
    float myValue = (PosMx - PosAx) / TamA * MaxRot;
    
    return myValue;
}

public Vector2 GetConstrainedPosition(Vector2 midPoint, Vector2 endPoint)
{
    // Pulls endPoint back onto the circle of radius maxDistance around midPoint when it lies
    // farther out: mid (0,0), end (30,40) and maxDistance 10 give (6,8).
    dist = Vector2.Distance(midPoint, endPoint);
    if(Vector2.Distance(midPoint, endPoint) > maxDistance)
    {
        dirVector = endPoint - midPoint;
        dirVector.Normalize();
        return (dirVector * maxDistance) + midPoint;
    }
    return endPoint;
}

public void KiBlast ()
{

GameObject beain = (GameObject)Instantiate(Kiblast, targetkiblast.transform.position, transform.rotation);

// The spawned Kiblast must carry a rigidbody; it flies along this object's forward axis at
// kiblastvelocity.
beain.rigidbody.velocity = transform.forward * kiblastvelocity;

}
}
