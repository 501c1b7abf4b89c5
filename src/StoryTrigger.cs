using UnityEngine;

public class StoryTrigger : MonoBehaviour {

	public bool isPlayAnim;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerStay(Collider obj){
		// The check is on the object's name, so a renamed player ball will not set the flag.
		if(obj.name == "Sphere"){
			isPlayAnim = true;
		}
	}
}
