using UnityEngine;

public class TrigGivCont : MonoBehaviour {
	public bool isSelfControl;
	// Use this for initialization
	void Start () {
		
		isSelfControl = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Self control lasts only while the object named "Sphere" is inside this trigger.
	/// </summary>
	void OnTriggerEnter(Collider obj){
		
		if(obj.name == "Sphere"){
			
			isSelfControl = true;
		}
		
	}
	void OnTriggerExit(Collider obj){
		
		if(obj.name == "Sphere"){
			
			isSelfControl = false;
		}
		
	}
}
