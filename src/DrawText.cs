/*
 * Runs a timed ending caption that darkens and brightens by phase, swaps its message at five
 * seconds, and loads the main menu after ten.
 */
using UnityEngine;

public class DrawText : MonoBehaviour {
	
	public GUIStyle blackLetter;
	
	private float speed;
	
	// Use this for initialization
	void Start () {
		blackLetter.normal.textColor = new Color(1,1,1,1);
	}
	
	
	void FixedUpdate () {
		speed = 0.02f;
		// Each step subtracts 0.02 per channel; at 50 steps a second, the first second takes white
		// to black.
		if(Time.timeSinceLevelLoad < 1)
			blackLetter.normal.textColor = new Color(blackLetter.normal.textColor.r - speed,
			                                         blackLetter.normal.textColor.b - speed,
	                                                 blackLetter.normal.textColor.b - speed);
		
		// From four to five seconds the first caption brightens back out.
		if(Time.timeSinceLevelLoad > 4 && Time.timeSinceLevelLoad < 5)
			blackLetter.normal.textColor = new Color(blackLetter.normal.textColor.r + speed,
			                                         blackLetter.normal.textColor.b + speed,
			                                         blackLetter.normal.textColor.b + speed);
		
		
		// The second caption darkens in during the sixth second, then brightens from nine on.
		if(Time.timeSinceLevelLoad > 5 && Time.timeSinceLevelLoad < 6)
			blackLetter.normal.textColor = new Color(blackLetter.normal.textColor.r - speed,
			                                         blackLetter.normal.textColor.b - speed,
			                                         blackLetter.normal.textColor.b - speed);
		if(Time.timeSinceLevelLoad > 9)
			blackLetter.normal.textColor = new Color(blackLetter.normal.textColor.r + speed,
			                                         blackLetter.normal.textColor.b + speed,
			                                         blackLetter.normal.textColor.b + speed);
		
		// Integer division: a 1920-pixel-wide screen gives size 87.
		blackLetter.fontSize = Screen.width / 22;
		
		if(Time.timeSinceLevelLoad > 10)
			Application.LoadLevel("mainMenu");
	}
	
	void OnGUI(){
		// At exactly five seconds neither label draws, since both comparisons are strict.
		if(Time.timeSinceLevelLoad  < 5)
			GUI.Label(new Rect(0, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "The end", blackLetter);
		
		if(Time.timeSinceLevelLoad  > 5)
			GUI.Label(new Rect(0, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "Thanks for playing", blackLetter);
	}
}
