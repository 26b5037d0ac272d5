using UnityEngine;

public class ignore : MonoBehaviour {

	// Use this for initialization
	void Start () {
Physics.IgnoreLayerCollision(10, 10);
Physics.IgnoreLayerCollision(11, 15);
Physics.IgnoreLayerCollision(11, 11);
Physics.IgnoreLayerCollision(9, 11);
Physics.IgnoreLayerCollision(9, 12);
Physics.IgnoreLayerCollision(11, 12);
Physics.IgnoreLayerCollision(10, 11);
Physics.IgnoreLayerCollision(10, 12);
Physics.IgnoreLayerCollision(10, 15);
Physics.IgnoreLayerCollision(11, 15);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
