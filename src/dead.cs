/*
 * Respawns the sphere, either when it enters this trigger or when CharacterSphere runs out of
 * sub-lives. respawn and Sphere are not looked up in Start, so the scene must set them. lifes is
 * static and reset to 1 at Start.
 */
using UnityEngine;


public class dead : MonoBehaviour {
	
	public GameObject respawn;
	public GameObject Sphere;
	
	CharacterSphere _charSphere;
	
	public static int lifes;
	
	public gameOverGUI _gameOverGUI;
	
	string nameCube;
	
	public bool UpOfRes;
	public bool ok;
	
	public Controls _controls;
	public FallingCube fCube;
	
	Transform[] fcubes;
	
	void Start () {
	
		_charSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
		
		_gameOverGUI = (gameOverGUI) FindObjectOfType(typeof(gameOverGUI));
		
		lifes = 1;
		
		UpOfRes = false;
	
		_controls = (Controls) FindObjectOfType(typeof(Controls));
	}
	
	
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider myCollider) {
		
		
		
		if(myCollider.name == "Sphere") {
			
			deadSphere();
		}
		
	}
	
	/// <summary>
	/// Turns off the gravity button and the flip, sets each ambient component to 0.1176 and moves
	/// the sphere to respawn. It zeroes velocity and constant force, then cycles kinematic and
	/// gravity so the body ends dynamic with gravity on. playBorn queues the birth clip.
	/// </summary>
	public void deadSphere() {
		
			_charSphere.isStartAmbientAnimate = false;
			_controls.isPressGravBut = false;
			_controls.touchGravOn = false; 
			_controls.textureGravBut = _controls.gravButton_nonActive;
			
			_charSphere.r = 0.1176F;
			_charSphere.g = 0.1176F;
			_charSphere.b = 0.1176F;
			
			
			Sphere.transform.position = respawn.transform.position;
			
			_charSphere.playBorn = true;
				
				_charSphere.isPressButton = false;
			_charSphere.up = false;
			_charSphere.gameObject.constantForce.force = new Vector3(0,0,0);
			_charSphere.rigidbody.velocity = new Vector3(0,0,0);
			
			
			Sphere.rigidbody.isKinematic = true;
			Sphere.rigidbody.useGravity = false;
			Sphere.rigidbody.useGravity = true;
			Sphere.rigidbody.isKinematic = false;
		  
	
		
	}
	
}
