using UnityEngine;

public class rotationvoid : MonoBehaviour {
	public Vector3 Rot;
	// Use this for initialization
	void Start () {
		Rot = new Vector3(0, 0, 0);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates about X at 10 degrees per second, reversed while A is held; releasing A sets the
		// forward rotation again.
		if(Input.GetKey(KeyCode.A))
		{
		Rot = new Vector3 (-10, 0, 0);
		}
		if(Input.GetKeyUp(KeyCode.A))
		{
			Rot = new Vector3 (10, 0, 0);
		}
		transform.Rotate(Rot * Time.deltaTime);
	}
}
