/*
 * Works as a paired push button. Any collider without the "destroyable" tag in its trigger presses
 * it, plays its sound once on the change, and releases the button linked by classButton. Its
 * colour is brown when pressed and white otherwise.
 */
using UnityEngine;

public class buttonMovingCube : MonoBehaviour {

	public Transform classButton;
	buttonMovingCube otherButton;
	MyColors _myColors;
	public bool isPressed;
	public AudioSource sound_button;

	// Use this for initialization
	void Start () {

		_myColors = (MyColors)FindObjectOfType (typeof (MyColors));

	}
	
	// Update is called once per frame
	void Update () {

		if (classButton != null) {
			// The linked button is looked up again every frame, and the trigger handler reads it.
			otherButton = classButton.GetComponent<buttonMovingCube> ();
		}
		if(isPressed){

			this.gameObject.renderer.material.color = _myColors.brown;
		}else{
			this.gameObject.renderer.material.color = _myColors.white;
		}
	
	}

	void OnTriggerStay(Collider obj){

		if (obj.gameObject.tag != "destroyable") {
			if(!isPressed){
				sound_button.Play();
			}
			isPressed = true;
			otherButton.isPressed = false;
		}
	}
}
