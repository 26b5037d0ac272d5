/*
 * Attaches as a component but does nothing, since every method is empty.
 */
using System;

[System.Serializable]
public class text : UnityEngine.MonoBehaviour
{
  public text()
  {
  }

  public virtual void Start()
  {
  }

  public virtual void Update()
  {
  }

  public virtual void Main()
  {
  }
}
