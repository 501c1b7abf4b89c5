/*
 * Disables this object's collider as soon as the scene's BreakObject reports destroyed, so the
 * object stops colliding and triggering.
 */
using UnityEngine;

public class ControllStopPlane : MonoBehaviour {
	public BreakObject _breakObject;

	void Start () {
	_breakObject = (BreakObject) FindObjectOfType(typeof(BreakObject));
	}
	

	void Update () {
	if(_breakObject.destroyed){
		gameObject.collider.enabled = false;
	}
	}
}
