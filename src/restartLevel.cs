using UnityEngine;

public class restartLevel : MonoBehaviour {
	public bool restart_question;
	// Use this for initialization
	void Start () {
		restart_question = false;

	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.R))
		{
			// Holding R reloads the scene called "scene"; the flag set after it belongs to the
			// object being unloaded.
			Application.LoadLevel("scene");
			restart_question = true;
		}

	}
}
