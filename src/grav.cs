/*
 * Enables gravity on this body and sets global gravity to (0, Grav, 0).
 */
using UnityEngine;

public class grav : MonoBehaviour {
	
	public float Grav = -9.8F;
	
	void Start () {
		
		gameObject.rigidbody.useGravity = true;
		Physics.gravity = new Vector3(0, Grav, 0);
	
	}
	
	void Update () {
		

	}
}
