using UnityEngine;

public class TimerDrop : MonoBehaviour {

	public float dropTime;
	GUIGameplay _guiGmpl;

	// Use this for initialization
	void Start () {
	
		_guiGmpl = (GUIGameplay)FindObjectOfType (typeof (GUIGameplay));

	}
	
	// Update is called once per frame
	void Update () {

		// Once the gameplay time reaches dropTime the collider is turned off for good, letting
		// things fall through.
		if(_guiGmpl.currentTime >= dropTime) {
			
			gameObject.collider.enabled = false;
		}
	
	}
}
