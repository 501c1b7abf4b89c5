using UnityEngine;

public class FontManager : MonoBehaviour {
	
	public Font bankGotic;	// Банковский готический текст
	
	public GUIStyle musicPath;	// Стиль для пути музыки
	
	private MyColors _myColors;
	
	// Use this for initialization
	void Start () 
	{
		_myColors = (MyColors) FindObjectOfType(typeof(MyColors));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Set every frame, so the style follows screen width after a resize; size is width / 35,
		// e.g. 54 at 1920 px.
		musicPath.font = bankGotic;
		musicPath.normal.textColor = _myColors.white;
		musicPath.fontSize = Screen.width / 35;
	}
}
