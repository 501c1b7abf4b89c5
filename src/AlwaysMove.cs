/*
 * Pushes the rigidbody along z with an impulse on every physics step, and retunes the impulse from
 * the z velocity. The sign of speedStart picks the direction. For speedStart 4 at velocity 3.5,
 * the checks set speed to 2 and then, since 3.5 exceeds 3, to -8, which brakes.
 */
using UnityEngine;

public class AlwaysMove : MonoBehaviour {
	public float speed;
	public float speedStart;
	public Vector3 veloc;
	private int koof;
	void Start () {
	
	}
	void FixedUpdate () {
	
	if(speedStart >= 0){
	 koof = 1;
	}else{
	 koof = -1;
	}
	 
	// Velocity is sampled before this step's impulse, so the retuned speed applies on the next
	// FixedUpdate.
	veloc = gameObject.rigidbody.velocity;
	gameObject.rigidbody.AddForce (new Vector3(0.0f, 0.0f, speed), ForceMode.Impulse);
	if(koof > 0){
	if(veloc.z > 2.0f){
	 speed = speedStart/2;
	 }
	 if(veloc.z == 2.0f && veloc.z < 1.0f){
	 speed = speedStart/1.5f;
	 } 
	 
	 if(veloc.z < 1.0f){
	  speed = speedStart;
	 } 
	  
	 if(veloc.z > 3.0f){
	  speed = -speedStart*2;
	 } 
	 }
	 
	  if(koof < 0){
	 if(veloc.z < -2.0f){
	 speed = speedStart/2;
	 }
	 if(veloc.z == -2.0f && veloc.z > -1.0f){
	 speed = speedStart/1.5f;
	 } 
	 
	 if(veloc.z > -1.0f){
	  speed = speedStart;
	 } 
	  
	 if(veloc.z < -3.0f){
	  speed = -speedStart*2;
	 } 
	 }
	}
}
