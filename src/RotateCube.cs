/*
 * Spins its rigidbody from keyboard or touch input while TrigGivCont reports self control, adding
 * a relative force on each physics step. Without self control, an angular drag of 200 damps any
 * spin that is left.
 */
using UnityEngine;

public class RotateCube : MonoBehaviour {

	public float forceRot;
	TrigGivCont _tgc;
	Controls _controls;
	public bool isInverse;

	// Use this for initialization
	void Start () {

		_tgc = (TrigGivCont)FindObjectOfType(typeof(TrigGivCont));
		_controls = (Controls)FindObjectOfType (typeof (Controls));
	
	}
	
	// Update is called once per frame
	void Update () {

		// The inspector value is overwritten here, so the force used is 3000 from the first frame
		// on.
		forceRot = 3000;

	}

	void FixedUpdate(){
		TurnCube (forceRot);

	}

	void TurnCube(float forRot){

		// A and the left touch flags push one way, and D and the right touch flags push the other;
		// isInverse swaps the two.
		bool keyW = Input.GetKey (KeyCode.A) || _controls.touchLeft_0 || _controls.touchLeft_1;
		bool keyS = Input.GetKey (KeyCode.D) || _controls.touchRight_0 || _controls.touchRight_1;
	
		if(!isInverse){
		}else{

			//TWO WAY MOVE
			bool timer 	   = keyW;
			keyW 		   = keyS;
			keyS 		   = timer;
		}

		if (_tgc.isSelfControl) {
			
			if (keyW) {
				gameObject.rigidbody.angularDrag = 0;
				gameObject.rigidbody.AddRelativeForce (0, -forRot, 0);
				Debug.Log ("nazhal");
			}
			if (keyS) {
				gameObject.rigidbody.angularDrag = 0;
				gameObject.rigidbody.AddRelativeForce (0, +forRot, 0);
				Debug.Log ("nazhal");
			}
			
			if (gameObject.rigidbody.angularVelocity.x > 7 || gameObject.rigidbody.angularVelocity.x < -7)
				forRot = forRot / 400;
			else
				forRot = forceRot;
			
			// Drag goes back to 2 whenever an arrow key was released this frame or any one of the
			// four touch flags is false.
			if (Input.GetKeyUp (KeyCode.LeftArrow) || !_controls.touchLeft_0 || !_controls.touchLeft_1 ||
			    Input.GetKeyUp (KeyCode.RightArrow) || !_controls.touchRight_0 || !_controls.touchRight_1) {
				gameObject.rigidbody.angularDrag = 2.0f;
			}

		} else {
			
			gameObject.rigidbody.angularDrag = 200.0f;
		}
			
	}
		
}
