/*
 * Sets touch once an object named "character_sphere" stays in the trigger; nothing here resets it.
 */
using UnityEngine;

public class ControlTrigger : MonoBehaviour {
	public bool touch;

	void Start () {
	touch = false;
	}
	
	void Update () {
	
	}
	 void OnTriggerStay(Collider myCollider){
	 if(myCollider.name == "character_sphere"){
	 touch = true;
	 }
	 }
	 

}
