/*
 * Keeps the planks kinematic until a rigidbody heavier than maxMassObject minus 0.1 stays in the
 * trigger. It then hands the planks to physics and sets destroyed, which AnimationLamp and
 * ControllStopPlane poll.
 */
using UnityEngine;

public class BreakObject : MonoBehaviour {

	public GameObject[] planks;
	public  float maxMassObject;
	public bool destroyed;
	void Start () {
	for(int i = 0; i < planks.Length; i++){
	planks[i].rigidbody.isKinematic = true;
	}
	
	destroyed = false;
	
	}
	
	void Update () {
	
	}
	 void OnTriggerStay(Collider whizzbang){
	
	if(((Collider) whizzbang).gameObject.rigidbody.mass > maxMassObject-0.1f){
	for(int i = 0; i < planks.Length; i++){
	planks[i].rigidbody.isKinematic = false;
	
	}
	destroyed = true;
	}
	 
 }
 
}
