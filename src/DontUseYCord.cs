/*
 * When the object named Sphere enters this trigger, the camera switches to the fixed height R.
 */
using UnityEngine;

public class DontUseYCord : MonoBehaviour {
	
	public CameraParentToSphere _camParToSphere;
	
	void Start () {
	
		_camParToSphere = (CameraParentToSphere) FindObjectOfType(typeof(CameraParentToSphere));
	}
	

	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider obj) {
		
		if(obj.name == "Sphere") {
			_camParToSphere.useY_cord = false;
		}
	}
}
