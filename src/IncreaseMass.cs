/*
 * While a collider stays in this trigger, adds plusMass to its rigidbody's mass on each physics
 * step, capped at maxMassObject of the BreakObject found in Start.
 */
using UnityEngine;

public class IncreaseMass : MonoBehaviour {
	
	public float plusMass;
	private BreakObject _breakObject;

	// Use this for initialization
	void Start () {
		_breakObject=FindObjectOfType(typeof(BreakObject)  )as BreakObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay(Collider objectIncreased)
	{
		objectIncreased.rigidbody.mass=objectIncreased.rigidbody.mass+plusMass;

		if(objectIncreased.rigidbody.mass>_breakObject.maxMassObject)
		{
			objectIncreased.rigidbody.mass=_breakObject.maxMassObject;
		}

	}

}
