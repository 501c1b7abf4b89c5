using UnityEngine;

/// <summary>
/// Level select: one button per level 1-8; a button loads its level only once AvailibleLevels has
/// unlocked it.
/// </summary>
public class MainMenu : MonoBehaviour {

	private AvailibleLevels _availLev;

	void Start () {
		_availLev = (AvailibleLevels) FindObjectOfType(typeof(AvailibleLevels));
	}

	void OnGUI () {
		bool[] avail = {_availLev.isLevelAvail1, _availLev.isLevelAvail2, _availLev.isLevelAvail3, _availLev.isLevelAvail4,
			_availLev.isLevelAvail5, _availLev.isLevelAvail6, _availLev.isLevelAvail7, _availLev.isLevelAvail8};
		for(int i = 0; i < avail.Length; i++){
			string text = "Level " + (i + 1);
			if(!avail[i]){
				text = text + " (locked)";
			}
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 10 + i * Screen.height / 10, Screen.width / 4, Screen.height / 12), text) && avail[i]){
				Application.LoadLevel((i + 1).ToString());
			}
		}
	}
}
