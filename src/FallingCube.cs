/*
 * A platform that stays kinematic until the sphere enters its trigger. It then counts t down each
 * frame and drops under gravity once t passes zero or the sphere jumps. Its starting pose and t
 * are saved at Start so LoadCondit can put it back.
 */
using UnityEngine;

public class FallingCube : MonoBehaviour {
	
	public float t;
	
	
	public bool timerStart;
	public bool timerStop;
	
	
	
	CharacterSphere _charSpher;
	

	public Vector3 originPos;
	public Quaternion originRot;
	public float originT;
	
	public bool isLoadCondit;
	
	
	void Start () {
		
		_charSpher = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
	
		
		gameObject.rigidbody.isKinematic = true;
	
		
		SaveCondit();
		
	}
	
	void Update () {
	
		if(timerStart == true) {
			
			DestructCondit();
		}
		

	}
	
	
	void OnTriggerEnter(Collider obj) {
		
		if(obj.name == "Sphere") {
			
			timerStart = true;
			isLoadCondit = false;
	
	  }
	}
	
	void DestructCondit() {
		
				t -= Time.deltaTime;
		
		
				// Example: with t 1.5, the platform falls about 1.5 s after entry unless a jump
				// comes first. t is clamped to 0 but keeps decreasing while timerStart stays set.
				if(t < 0 || _charSpher.pressJump == true) {
					t = 0;
				
				gameObject.rigidbody.isKinematic = false;
					gameObject.rigidbody.useGravity = false;
					gameObject.rigidbody.useGravity = true;
				}
		
	}
	
	
	void SaveCondit() {
		
		originPos = gameObject.transform.position;
		originRot = gameObject.transform.rotation;
		originT = t;
		
	}
	
	/// <summary>
	/// Stops the countdown, leaves the body kinematic with gravity off, and restores the saved
	/// position, rotation and t.
	/// </summary>
	public void LoadCondit() {
		
		timerStart = false;
		
		gameObject.rigidbody.isKinematic = false;
		gameObject.rigidbody.isKinematic = true;
		gameObject.rigidbody.useGravity = true;
		gameObject.rigidbody.useGravity = false;
		
		
		
		gameObject.transform.position = new Vector3(originPos.x, 
			                                         originPos.y, 
			                                         originPos.z);
		
		gameObject.transform.rotation = new Quaternion(originRot.x,
		                                               originRot.y,
		                                               originRot.z,
		                                               originRot.w);
		
		t = originT;
		
		print("cto to rabotaet");
		
	}
}
