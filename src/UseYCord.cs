/*
 * When the object named Sphere enters this trigger, the camera follows the sphere's height again.
 */
using UnityEngine;

public class UseYCord : MonoBehaviour {
	
	public CameraParentToSphere _camParToSphere;
	
	void Start () {
		
		_camParToSphere = (CameraParentToSphere) FindObjectOfType(typeof(CameraParentToSphere));
	}
	

	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider obj) {
		
		if(obj.name == "Sphere") {
			_camParToSphere.useY_cord = true;
		}
	}
}
