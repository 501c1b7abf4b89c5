using UnityEngine;

public class EnterCite : MonoBehaviour {
	private WWW enterCite;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		// Opens the studio page in the platform browser when the 200x200 button is pressed.
		if(GUI.Button(new Rect(0, 0, 200, 200), "Enter the cite")){
			Application.OpenURL("http://studio.example/about/");
		}
	}
}
