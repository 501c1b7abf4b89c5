using UnityEngine;

/// <summary>
/// Draws the screen resolution as a label.
/// </summary>
public class DisplayInfo : MonoBehaviour {

	public void DispResolution () {
		GUI.Label(new Rect(0, 0, Screen.width / 8, Screen.height / 30), Screen.width + "x" + Screen.height);
	}
}
