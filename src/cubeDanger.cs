/*
 * A hazard trigger that costs the sphere a sub-life. A hit counts only when the ambient timer is 0
 * or above 0.2, and then constTimer takes the GUI's current time; cubeHit blocks the loss itself.
 * Afterward, the ambient animation runs exactly when one sub-life is left. AbsoluteDeath removes
 * the cube.
 */
using UnityEngine;

public class cubeDanger : MonoBehaviour {
	
	CharacterSphere _charSphere;
	GUIGameplay _guiGameplay;
	
	public SphereAttack _spAttack;
	
	public AnimationClip _animClip;
	
	public bool isNotDestroyed;
	
	Collider obj_middle;
	
	AmbientTimer _ambTimer;
	
	
	void Start () {
		
		_charSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
		_spAttack = (SphereAttack) FindObjectOfType(typeof(SphereAttack));
		
		_guiGameplay = (GUIGameplay) FindObjectOfType(typeof(GUIGameplay));
		
		_ambTimer = (AmbientTimer) FindObjectOfType(typeof(AmbientTimer));
		
		
	}
	
	
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider obj) {
		
		if(obj.name == "Sphere") {
			
			if(_ambTimer.timer == 0 || _ambTimer.timer > 0.2F) {
			
			_ambTimer.constTimer = _guiGameplay.currentTime;
			
			if(_charSphere.cubeHit == false) {
			_charSphere.DegriseSubLives();
			}
			
		}
			if(_charSphere.subLifes == 1) {
				_charSphere.isStartAmbientAnimate = true;
			}else {
				_charSphere.isStartAmbientAnimate = false;
			}

		}

		
	}
	
	
	
	
	public void AbsoluteDeath() {
		
		Destroy(gameObject);
		
	}
	
}
