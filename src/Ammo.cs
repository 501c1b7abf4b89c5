/*
 * Pickup that adds one to SphereAttack.numAttacks, removes itself and plays soundAmmo while the
 * object named "Sphere" is inside its trigger.
 */
using UnityEngine;

public class Ammo : MonoBehaviour {
 public SphereAttack _spAttack;
	public AudioSource soundAmmo;
	
	void Start () {
	_spAttack = (SphereAttack) FindObjectOfType(typeof(SphereAttack));
	}
	
	void Update () {
	
	}
	void OnTriggerStay(Collider touchObject) {
		   if (touchObject.name == "Sphere") {
			 _spAttack.numAttacks++;
			 Object.Destroy(gameObject);
			 soundAmmo.Play();
			   }
		  }
}
