/*
 * Each frame, once the found TurnOnOnceAnimation reports endAnim, it loads the scene named by
 * nameScene.
 */
using UnityEngine;

public class loadLevelNext : MonoBehaviour {
	
	public TurnOnOnceAnimation _turnOOA;
	
	public string nameScene;
	void Start () {
		
		_turnOOA = (TurnOnOnceAnimation) FindObjectOfType(typeof(TurnOnOnceAnimation));
	}
	
	
	void Update () {
		
		if(_turnOOA.endAnim == true) {
			
			Application.LoadLevel(nameScene);
	}
	
}
}
