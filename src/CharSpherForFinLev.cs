/*
 * Pushes the attached rigidbody along world Z every physics step by speed.
 */
using UnityEngine;

public class CharSpherForFinLev : MonoBehaviour {

	public float speed;
	
	// Use this for initialization
	void Start () {
	}
	
	
	void FixedUpdate () {
		gameObject.rigidbody.AddForce(new Vector3(0,0,speed), ForceMode.Acceleration);

	}
}
