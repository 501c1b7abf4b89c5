/*
 * Drives the player sphere. Keyboard or touch input becomes forces along z and a jump impulse
 * along y, while x stays pinned to the spawn x. Update probes the ground with three rays and sets
 * inAir, drag and force strength. FixedUpdate clamps velocity, applies horizontal input and swaps
 * the probe and jump direction when gravity is flipped. UpSideDown toggles that flip,
 * DegriseSubLives counts hits and hands death to dead, and SleepSphere and WakeUpSphere freeze and
 * resume motion, stashing the velocity between them.
 */
using UnityEngine;


public class CharacterSphere : MonoBehaviour {
	
	public float leftV;
	public float rightV;
	/// <summary>
	/// Jump impulse along y. It is 1.4 normally and -1.4 while up is set, and it is refreshed every
	/// FixedUpdate.
	/// </summary>
	public float UpV;
	public float distBetwFloorAndSphere;
	
	RaycastHit boxhit;
	
	public Vector3 rayVector;
	
	/// <summary>
	/// Ground-probe direction along y. FixedUpdate sets only its sign: downward normally, upward
	/// while flipped.
	/// </summary>
	public float upDownVector;
	
	Vector3 redLine;
	 public float dragForce;
	
	public IsSomethingUp _isSomethingUp;
		
	/// <summary>
	/// True while gravity is flipped; controlVelocity uses it to pick which vertical direction to
	/// cap.
	/// </summary>
	public bool isPressButton;
	public bool up;
	public bool butLeft;
	public bool butRight;
	
	
	public bool jumpB;
	public bool upB;
	public bool leftB;
	public bool rightB;
	public bool attakB;
	
	public bool constPressJump;
	public bool constPressUp;
	public bool constPressLeft;
	public bool constPressRight;
	public bool constPressAttk;

	

	
	
	public CameraParentToSphere _camParToSphere;
	public AnimationClip[] animClip;
	
	public bool playBorn;
	public bool canMove;
	public bool inAir;
	
	public bool cubeHit;

	public bool pressJump;
	
	public bool isFinalLevel;
	
	public float t;
	
	public float r;
	public float g;
	public float b;
	
	/// <summary>
	/// Hits left before death. It starts at 2 and returns to 2 after deadSphere.
	/// </summary>
	public int subLifes;
	
	public dead _dead;
	
	public SphereAttack _spAttack;
	
	public bool isStartAmbientAnimate;
	
	public Pause_menu _pauseMenu;
	
	public Rigidbody Sphere;
	
	public float yV;
	public float zV;
	
	public float borderSphere;
	
	public float sphereVelForPitch;
	public float spherePitch;
	/// <summary>
	/// Speed from the last FixedUpdate; it picks the collision sound band.
	/// </summary>
	public float magntd;
	
	
	public Controls _controls;
	
	public Transform sphereMove;
	
	AmbientTimer _ambTimer;
	
	public GameObject cameraM;
	
	float vectorKolichestvaKubov;
	
	public AudioSource soundGrav1;
	public AudioSource soundGrav2;
	public AudioSource soundCollide;
	
	TrigGivCont _tgc;
	
	public float audioMultiplyer;
	
	/// <summary>
	/// Spawn position; its x is reapplied on every physics step.
	/// </summary>
	public Vector3 startPosition;
	
		void Start () {
		
		_isSomethingUp = (IsSomethingUp) FindObjectOfType(typeof(IsSomethingUp));
		

		_spAttack = (SphereAttack) FindObjectOfType(typeof(SphereAttack));
		
		_pauseMenu = (Pause_menu) FindObjectOfType(typeof(Pause_menu));
		
		_camParToSphere = (CameraParentToSphere) FindObjectOfType(typeof(CameraParentToSphere));
		_dead = (dead) FindObjectOfType(typeof(dead));
		
		Sphere = gameObject.rigidbody;	
		
		
		_controls = (Controls) FindObjectOfType(typeof(Controls));
		
		_ambTimer = (AmbientTimer) FindObjectOfType(typeof(AmbientTimer));
		
		_tgc = (TrigGivCont) FindObjectOfType(typeof(TrigGivCont));
		
		cubeHit = false;
		
		subLifes = 2;
		
		canMove = true;
		
 		 // animClip is indexed up to 3 elsewhere, so it needs at least four clips.
 		 t = animClip[1].length;
		
		isPressButton = false;
		
		upDownVector = -0.01F;
		
		startPosition = gameObject.transform.position;
		
	    }
	
	/// <summary>
	/// The bands do not overlap, so one sound plays per hit. For example, magntd 6 gives volume 0.6
	/// × audioMultiplyer at pitch 0.95, and exactly 12 falls in the loudest band.
	/// </summary>
	void OnCollisionEnter(Collision obj) {
		if(obj.transform.tag == "environment") {		

			if(magntd >= 12) {
				soundCollide.volume = 1F * audioMultiplyer;
				soundCollide.pitch = 1F;
			    soundCollide.Play();		
			}
			
			if(magntd < 12 && magntd > 7) {
				soundCollide.volume = 0.9F * audioMultiplyer;
			    soundCollide.pitch = 0.98F;
			    soundCollide.Play();		
			}
			
			if(magntd <= 7 && magntd > 5) {
				soundCollide.volume = 0.6F * audioMultiplyer;
			    soundCollide.pitch = 0.95F;
			    soundCollide.Play();		
			}
			
			if(magntd <= 5 && magntd > 3) {
				soundCollide.volume = 0.4F * audioMultiplyer;
			    soundCollide.pitch = 0.9F;
			    soundCollide.Play();		
			}
			
			if(magntd <= 3) {
				soundCollide.volume = 0.2F * audioMultiplyer;
			    soundCollide.pitch = 0.85F;
			    soundCollide.Play();		
			}
			
		}
	}
	
		void FixedUpdate() {
			
			// Pins x to the spawn x so motion stays in the y–z plane.
			gameObject.transform.position = new Vector3(startPosition.x, gameObject.transform.position.y, gameObject.transform.position.z);

			
			controlVelocity();
			
			if(up == true) {
				
				 upDownVector = 0.0001F;
				 UpV = -1.4F;
			}else {
				
				upDownVector = - 0.0001F;
				UpV = 1.4F;
			}	
			
			// Horizontal input is read only while _tgc.isSelfControl is false. When nothing holds
			// a side, that side's flag is cleared for controlVelocity and Update.
			if(_tgc.isSelfControl == false) {
				
				if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow) || _controls.touchLeft_0 == true || _controls.touchLeft_1 == true) {
					leftForce();
				}else {
					butLeft = false;
				}
			
				if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow) || _controls.touchRight_0 == true || _controls.touchRight_1 == true || constPressRight == true) {
					rightForce();
				}else {
					butRight = false;
				}
				
			}
		
			
	 	  
	       if(playBorn == true) {
				// AnimBornSphere always returns true, so the birth clip starts once per playBorn
				// request.
				if(AnimBornSphere() == true)
					playBorn = false;
			}	
		
		magntd = gameObject.rigidbody.velocity.magnitude;
		
		// A jump counts only until the sphere leaves the ground; FallingCube reads pressJump.
		if(inAir == true) {
			pressJump = false;
		}
			
			}
		
	void Update() {
		
		
		
		
		// Ground force along z; the final level uses 0.2 instead of 3.
		if(isFinalLevel == false) {
			rightV = 3;
		}else {
			rightV = 0.2F;
		}
		
		leftV = -rightV;
		
		rayVector = new Vector3 (0, upDownVector, 0);
		
		// Three probes, at the centre and at borderSphere to either side along z, so the sphere
		// counts as grounded when any one of them hits within distBetwFloorAndSphere.
		if ((Physics.Raycast(transform.position, rayVector, distBetwFloorAndSphere)) || 
			(Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z - borderSphere), rayVector, distBetwFloorAndSphere)) ||
			(Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z + borderSphere), rayVector, distBetwFloorAndSphere))
		) {	
			
			
			
			inAir = false;
			
		// Drag 4 applies unless both side flags are set; leftForce and rightForce zero it again
		// while pushing.
		if(butLeft == false || butRight == false)		
			rigidbody.drag = 4;
		
		
				
		
		}
		else {
			
			inAir = true;
			
			// Both branches give 0.8, so the air force is the same with or without on-screen
			// buttons.
			if(_controls.turnOnScreenButs == true) {
				rightV = 0.8F;
				leftV = -rightV;
			}else {
				rightV = 0.8F;
				leftV = -rightV;
			}
			
			
			tOffDrag();
		}
		
		UpSideDown();
		
		if(isStartAmbientAnimate == true) {
		
			AnimateAmbientLight();
		}
		
	
		// A jump attempt also clears drag; upForce itself applies nothing unless the sphere is
		// grounded.
		if(Input.GetKeyDown(KeyCode.Space) || _controls.touchUp == true) {
			upForce();
			tOffDrag();
		}
		
		
		
		
		SoundSphere();
		
		
		
		// cubeHit is true while the ambient timer is in (0, 0.2]. At exactly 0.2 the second test
		// wins: a timer of 0.1 gives true, and 0.2 gives false.
		if(_ambTimer.timer > 0 && _ambTimer.timer <= 0.2F) {
			cubeHit = true;
		}   
		    
		if(_ambTimer.timer >= 0.2F || 
		   _ambTimer.timer == 0
		) 
		{
			cubeHit = false;
		}   
	
	 }
	
	/// <summary>
	/// spherePitch is the absolute z velocity divided by 3, so the capped speed of 3 maps to 1.
	/// </summary>
	void SoundSphere() {
		
		sphereVelForPitch = Sphere.velocity.z;
		
			if(sphereVelForPitch < 0) {
				sphereVelForPitch = -sphereVelForPitch;
			}
		spherePitch = sphereVelForPitch / 3F;
	}
		
	/// <summary>
	/// Caps z speed at 3 either way, easing it to 2.99 when that side is not held, and holding jump
	/// at the cap retries upForce. Vertically it caps upward speed when isPressButton is false and
	/// downward speed when it is true; for example, vy 5 becomes 4.31.
	/// </summary>
	public void controlVelocity() {
		
// Horizontal		
		
		float maxV = 3F;
		
		float minusMaxV = maxV - 0.01F;
		
		
		if(Sphere.velocity.z > maxV) {
			Sphere.velocity = new Vector3(Sphere.velocity.x, Sphere.velocity.y, maxV);
			if(butRight == false) {
				Sphere.velocity = new Vector3(Sphere.velocity.x, Sphere.velocity.y, minusMaxV);
			}
			if(Input.GetKey(KeyCode.Space) || _controls.touchUp == true) {
			upForce();
			}
		}
		
		
		if(Sphere.velocity.z < - maxV) {
			Sphere.velocity = new Vector3(Sphere.velocity.x, Sphere.velocity.y, - maxV);
			if(butLeft == false) {
				Sphere.velocity = new Vector3(Sphere.velocity.x, Sphere.velocity.y, - minusMaxV);
			}
			
			if(Input.GetKey(KeyCode.Space) || _controls.touchUp == true) {
			upForce();
			}
		}
		
// Vertical		
		
		float maxVert = 4.32F;
		float minusMaxVert = maxVert - 0.01F;
		
		if(isPressButton == false) {
			if(Sphere.velocity.y > maxVert) {
				Sphere.velocity = new Vector3(Sphere.velocity.x, minusMaxVert, Sphere.velocity.z);
			}
		}
		
		float maxMinusVert = - 4.32F;
		float plusMaxVert = maxMinusVert + 0.01F;
		
		if(isPressButton == true) {
			if(Sphere.velocity.y < maxMinusVert) {
				Sphere.velocity = new Vector3(Sphere.velocity.x, plusMaxVert, Sphere.velocity.z);
			}
		}
	}
		
		
		
		
	/// <summary>
	/// Repeats Update's three ground probes with the current rayVector. It applies the UpV impulse
	/// only if canMove and jumpB are set and the sphere is not in the air, and it marks pressJump.
	/// </summary>
	public void upForce() {
		 
	 if ((Physics.Raycast(transform.position, rayVector, distBetwFloorAndSphere)) || 
			(Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z - borderSphere), rayVector, distBetwFloorAndSphere)) ||
			(Physics.Raycast(new Vector3(transform.position.x, transform.position.y, transform.position.z + borderSphere), rayVector, distBetwFloorAndSphere))

		) {	
				
			if(canMove && jumpB && inAir == false) {
			pressJump = true;
			rigidbody.AddForce(0,UpV,0, ForceMode.Impulse);
			}
		
		}
	}
	
	/// <summary>
	/// Clears drag so the continuous z force is not damped, and marks the side as held for
	/// controlVelocity and Update.
	/// </summary>
	public void leftForce() {
		
	if(canMove && leftB) {
		
		tOffDrag();
	rigidbody.AddForce(0,0, leftV);
	butLeft = true;	
	
	}
	
	}
	
	/// <summary>
	/// Mirror of leftForce, using rightV and butRight.
	/// </summary>
	public void rightForce() {
		
		if(canMove && rightB) {
		tOffDrag();	
	rigidbody.AddForce(0,0, rightV);
			butRight = true;
	
		}
	
	}
	
	public void tOffDrag() {
		
		gameObject.rigidbody.drag = 0;
		
	}
	
	/// <summary>
	/// On-screen mode follows the state of touchGravOn, while keyboard mode toggles on release of M
	/// or C. Flipping needs _isSomethingUp.isUp, reverting needs isDown, and both need upB. The
	/// early returns keep one call from flipping and reverting, and reverting also zeroes the
	/// constant force.
	/// </summary>
	public void UpSideDown() {
		
		if(_controls.turnOnScreenButs == true) {
				if(_controls.touchGravOn == true && _isSomethingUp.isUp == true && isPressButton == false && upB == true) {
					soundGrav1.Play();
					isPressButton = true;
					up = true;
					return;
				}
			
				if(_controls.touchGravOn == false && _isSomethingUp.isDown == true && isPressButton == true && upB == true) {
					soundGrav2.Play();
					gameObject.constantForce.force = new Vector3(0,0,0);
					isPressButton = false;
					up = false;
					return;
				}
			
		}else {
		
			if(Input.GetKeyUp (KeyCode.M) || Input.GetKeyUp (KeyCode.C))
		    {
				if(_isSomethingUp.isUp == true && isPressButton == false && upB == true) {
					soundGrav1.Play();
					isPressButton = true;
					up = true;
					return;
				}
			}
		
			if(Input.GetKeyUp (KeyCode.M) || Input.GetKeyUp (KeyCode.C))
		    {
				if(_isSomethingUp.isDown == true && isPressButton == true && upB == true) {
					soundGrav2.Play();
					gameObject.constantForce.force = new Vector3(0,0,0);
					isPressButton = false;
					up = false;
					return;
				}
			}
		}		
	}
		
	public bool AnimBornSphere() {
				
			animation.Play(animClip[0].name);
			

			return true;
	}
	
	/// <summary>
	/// Example: going from 2 to 1 swaps clip 3 for clip 1; going from 1 to 0 stops clip 3, respawns
	/// through deadSphere and resets the count to 2.
	/// </summary>
	public void DegriseSubLives() {
		subLifes = subLifes - 1;
		if(subLifes == 1) {
			animation.Stop(animClip[3].name);
			animation.Play(animClip[1].name);
		}
	
		if(subLifes <= 0) {
			animation.Stop(animClip[3].name);
			
			_dead.deadSphere();
			subLifes = 2;
		}
		
	}
	
	/// <summary>
	/// Copies r, g and b into the scene's ambient light and plays clip 3; Update calls it every
	/// frame while isStartAmbientAnimate is set.
	/// </summary>
	public void AnimateAmbientLight() {
		
			RenderSettings.ambientLight = new Color(r, g, b);
			
			animation.Play(animClip[3].name);
	}
	
	
	
	/// <summary>
	/// Pairs with WakeUpSphere. It stores y and z velocity only while moving, so a second call
	/// keeps the first values. While flipped it clears the constant force and up but leaves
	/// isPressButton set.
	/// </summary>
	public void SleepSphere() {
		
		if(Sphere.velocity != Vector3.zero) {
			yV = Sphere.velocity.y;
			zV = Sphere.velocity.z;
		}
		
		Sphere.velocity = new Vector3(0,0,0);
		Sphere.useGravity = false;
		canMove = false;
		
		if(isPressButton == true) {
			gameObject.constantForce.force = new Vector3(0,0,0);
			up = false;
		}
		
	}
	
	/// <summary>
	/// Restores the stored y and z speed as a velocity change only if the body is still at rest.
	/// While flipped, it reapplies an upward constant force of 3 and sets up again.
	/// </summary>
	public void WakeUpSphere() {
		canMove = true;
		Sphere.useGravity = true;
		
		if(Sphere.velocity == new Vector3(0,0,0)) {
			Sphere.AddForce(new Vector3(0, yV, zV), ForceMode.VelocityChange);
		}
		
		if(isPressButton == true) {
			gameObject.constantForce.force = new Vector3(0,3,0);
			up = true;
		}

	}
	
	
	
}
