using UnityEngine;

public class CatchIt : MonoBehaviour {
    
    public GUIGameplay _guiGameplay;
    public AudioSource soundCatch;
	
	void Start () {
		// Overwrites any Inspector-assigned reference; if no GUIGameplay exists, the counter
		// update throws.
		_guiGameplay = FindObjectOfType (typeof(GUIGameplay)) as GUIGameplay;
	}
	
	void Update () {
	
	}
	
	void OnTriggerStay(Collider touchObject) {
		
		// Matches by object name, so only an object named exactly "Sphere" counts.
		if(touchObject.name == "Sphere"){
			
			++_guiGameplay.catchNumber;
			// The destroy waits for the frame's end, so the collider goes off now to count one catch.
			collider.enabled = false;
			Destroy(gameObject);
			soundCatch.Play();
		}
	}
}
