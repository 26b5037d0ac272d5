/*
 * Component whose Start, Update and Main are empty, so it does nothing when attached.
 */
using UnityEngine;

public class Hid : MonoBehaviour {
	
	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	}

}
