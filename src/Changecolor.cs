/*
 * Each frame, tints this object's material with the color of the current player character. It
 * takes the Player-tagged object and compares its name against five character clone names; on a
 * match it copies that character component's col into color and the material's _TintColor. With no
 * match, the material keeps its last tint.
 */
using System;

[Serializable]
public class Changecolor : UnityEngine.MonoBehaviour
{
    public UnityEngine.Color color;
    public UnityEngine.GameObject obj;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        // The lookup runs again on any frame where obj is unset or destroyed.
        if (obj == null)
            obj = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        if (obj)
        {
        // Names must match exactly, including the "(Clone)" suffix Unity gives instantiated
        // copies.
        if(obj.name == "Trunks(Clone)" ){
          Trunks temp = (Trunks) obj.GetComponent(typeof(Trunks));   
            color = temp.col;
            this.gameObject.renderer.material.SetColor("_TintColor", color);
        }
        if(obj.name == "Buu(Clone)" ){
          Buu temp = (Buu) obj.GetComponent(typeof(Buu));   
            color = temp.col;
            this.gameObject.renderer.material.SetColor("_TintColor", color);
        }
        
        if(obj.name == "Vegeta(Clone)" ){
          Vegeta temp = (Vegeta) obj.GetComponent(typeof(Vegeta));   
            color = temp.col;
            this.gameObject.renderer.material.SetColor("_TintColor", color);
        }
        if(obj.name == "Goku(Clone)" ){
          Goku temp = (Goku) obj.GetComponent(typeof(Goku));   
            color = temp.col;
            this.gameObject.renderer.material.SetColor("_TintColor", color);
        }
        if(obj.name == "Pikkon(Clone)" ){
          Pikkon temp = (Pikkon) obj.GetComponent(typeof(Pikkon));   
            color = temp.col;
            this.gameObject.renderer.material.SetColor("_TintColor", color);
        }
           }
    }

    public virtual void Main()
    {
    }
}
