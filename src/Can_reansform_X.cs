using UnityEngine;

public class Can_reansform_X : MonoBehaviour {
	
public GameObject Sphere;

	void Start () {
	
	}
	/// <summary>
	/// Pressing W while inside gives the sphere an up-and-right impulse of 30 on each axis, once a press.
	/// </summary>
	void OnTriggerStay(Collider collider) {
	 print("erwewfefw");
	 if(Input.GetKeyDown(KeyCode.W)){
		print("!!!!!!!!!!!!");
		 Sphere.rigidbody.AddForce (30, 30, 0, ForceMode.Impulse);
	 }
	}
}
