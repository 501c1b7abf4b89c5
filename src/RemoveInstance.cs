using UnityEngine;

public class RemoveInstance : MonoBehaviour {

	public Transform instObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	/// <summary>
	/// Any collider tagged "destroyable" that stays inside this trigger is destroyed.
	/// </summary>
	void OnTriggerStay(Collider obj) {

		if (obj.tag == "destroyable") {
			print ("work");

			DestroyObject (obj.gameObject);
		}
	}
}
