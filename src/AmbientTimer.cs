/*
 * Measures time since a nonzero constTimer, using GUIGameplay.currentTime as the clock. Past 2
 * seconds it clears isStartAmbientAnimate, sets subLifes to 2 and zeroes both fields, so the timer
 * stays idle until constTimer is set again.
 */
using UnityEngine;

public class AmbientTimer : MonoBehaviour {
	 private CharacterSphere _charSphere;
	private GUIGameplay _guiGameplay; 
	 public float timer;
	 public float constTimer;
	void Start () {
	_charSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
	_guiGameplay = (GUIGameplay) FindObjectOfType(typeof(GUIGameplay));
	}
	void Update () {
		if(constTimer != 0){
		timer = _guiGameplay.currentTime - constTimer;
		}
		if(timer > 2.0f){
		 _charSphere.isStartAmbientAnimate = false;
		 _charSphere.subLifes = 2;
		 timer = 0.0f;
		 constTimer = 0.0f;
			 
			 }
	}
}
