using UnityEngine;

/// <summary>
/// It has no behaviour of its own.
/// </summary>
public class TriggerMovingCube2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
