/*
 * Makes this object trail the sphere on every physics step. The target x is the sphere's x plus L
 * plus personalL. The target y is either the sphere's own height or the fixed R, and the target z
 * is the sphere's z plus Z. The minus and plus keys shift personalL and personalR by one, and
 * changeCameraLevels writes R and personalL.
 */
using UnityEngine;

public class CameraParentToSphere : MonoBehaviour {
	

	public GameObject Sphere;	
	
	
	public Vector3 transCamera;

	public float L;
	public float tabL;
	public float tabR;
	public float nonTabL;
	public float nonTabR;
	
	public float R;
	public float Y;
	public float Z;
	
	public float personalL;
	public float personalR;

	public bool useY_cord;
	
	
	public CharacterSphere _characterSphere;
	public changeCameraLevels _changeCamLev;
	public Controls _controls;
	public MovingCubeUp _movingCubeUp;

	
	void Start () {
		
		Sphere = GameObject.Find("Sphere");
		
		_characterSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
		_changeCamLev = (changeCameraLevels) FindObjectOfType(typeof(changeCameraLevels));
		_controls = (Controls) FindObjectOfType(typeof(Controls));
		_movingCubeUp = (MovingCubeUp) FindObjectOfType(typeof(MovingCubeUp));
		
		L = 12;
		
		personalL = 0;
		personalR = 0;
		
		R = 4;
			
	}
	
	
	void FixedUpdate() {
		
		tabL = 30;
		nonTabL = 13;
		
		if(Input.GetKeyUp(KeyCode.Minus) || Input.GetKeyUp(KeyCode.KeypadMinus))
        {
			personalL -= 1;
		    personalR -= 1;
		}
		if(Input.GetKeyUp(KeyCode.Plus) || Input.GetKeyUp(KeyCode.KeypadPlus))
        {
			personalL += 1;
		    personalR += 1;
		}
		
		
		if(useY_cord == true) {
			 Y = Sphere.transform.position.y;
		} else {
			Y = R;
		}
		
		transCamera = new Vector3(Sphere.transform.position.x+L+personalL, Y, Sphere.transform.position.z+Z);
		
		// Slerp with weight 0.95 keeps the result close to the current position, so the camera
		// eases toward transCamera over many steps.
		transform.position = Vector3.Slerp(transCamera, transform.localPosition, 0.95f);
		
		
		
		// Holding Tab or the touch tab while pressTab is false sets L to 30 - personalL, which
		// makes the x offset exactly 30; for example, personalL 2 gives L 28. L is set after
		// positioning, so it takes effect on the next step.
		if(Input.GetKey(KeyCode.Tab) || _controls.isTouchTab == true ) {
			
			if(_changeCamLev.pressTab == false) {

			L = tabL - personalL;
			}else {
				L = nonTabL;
			}
		}else  {			
			L = nonTabL;
		}
		
	}
	
}
