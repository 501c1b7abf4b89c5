using UnityEngine;

public class slowPlane : MonoBehaviour {
	public float dragSphere1;
	public float dragSphere0;
	// Use this for initialization
	void Start () {
		// Entering the trigger sets the drag of the object named "Sphere" to 5 and leaving sets it
		// to 0, whatever collider caused the event.
		dragSphere1 = 5;
		dragSphere0 = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider collider){
		GameObject sphere = GameObject.Find("Sphere");
		sphere.rigidbody.drag = dragSphere1;
	}
	
	void OnTriggerExit(Collider collider){
		GameObject sphere = GameObject.Find("Sphere");
		sphere.rigidbody.drag = dragSphere0;
	}
}
