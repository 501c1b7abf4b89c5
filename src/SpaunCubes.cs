using UnityEngine;

public class SpaunCubes : MonoBehaviour {

	public Object spauningCube;
	TrigGivCont _tgc;

	// Use this for initialization
	void Start () {

		_tgc = (TrigGivCont)FindObjectOfType (typeof (TrigGivCont));
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		//spauning objects 
		int a;
		// Whole seconds since start; with a = i % 5, a spawn is only possible in seconds 0, 5, 10
		// and so on.
		int i = (int)Time.time;
		string s = i + ".0";
		float nuI = System.Convert.ToSingle (s, System.Globalization.CultureInfo.InvariantCulture);
		//Приведение типов

		a = i % 5;
		// Only the step within one step's time after the whole second matches, so each fifth
		// second spawns once wherever the fixed steps fall.
		if(_tgc.isSelfControl)if (Time.time >= nuI && Time.time < nuI + Time.deltaTime && a == 0) {
			
			Object cube = Instantiate (spauningCube, gameObject.transform.position,  Quaternion.identity);
			}
			//spauning objects
	
	
	}
}
