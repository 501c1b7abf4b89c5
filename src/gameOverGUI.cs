/*
 * Draws the game-over screen while isGameOver is set: a background, the game-over text, the time
 * from GUIGameplay, and buttons that return to the main menu or reload the current scene. Update
 * turns animBackKof into animBackMainKof, which OnGUI uses to slide the whole layout horizontally.
 * Its bigTexts style and font are also used by WINgui.
 */
using UnityEngine;

public class gameOverGUI : MonoBehaviour {

	public CharacterSphere _charSphere;

	public GUIGameplay _guiGameplay;

	public Font bankGoticLightBt;

	public bool isGameOver;

	public GUIStyle myGUIStyle;
	public GUIStyle bigTexts;
	public GUIStyle bigTextsButton;

	private Texture textureChange;
	private Texture textureRestart;

	private Rect rectGameOverText;
	private Rect rectChange;
	private Rect rectRestart;
	private Rect rectBackgrGameOver;
	private Rect rectTimer;

	public Texture textureChange_unfocuse;
	public Texture textureGameOver;
	public Texture textureChange_focuse;
	public Texture textureRestart_unfocuse;
	public Texture textureRestart_focuse;
	public Texture texture_backgrGameOver;

	public Controls _controls;

	public float animBackKof;
	private float animBackMainKof;

	public AnimationClip[] animClip;

	public MainMenu _mainMenu;

	void Start () {
		_charSphere=FindObjectOfType(typeof(CharacterSphere)) as CharacterSphere;	
		_controls=FindObjectOfType(typeof(Controls)) as Controls;
		_mainMenu=FindObjectOfType(typeof(MainMenu)) as MainMenu;
		_guiGameplay=FindObjectOfType(typeof(GUIGameplay)) as GUIGameplay;
	}
	
	// Update is called once per frame
	void Update () {
		// OnGUI shifts each rect's x by -Screen.width + Screen.width*animBackKof/1920. An
		// animBackKof of 1920 gives offset 0, so the screen is in place, while 0 gives
		// -Screen.width and puts it fully left of the screen.
		animBackMainKof=1920/animBackKof;
	}
	void OnGUI()
	{
		rectGameOverText=new Rect(Screen.width/4.9484f-Screen.width+Screen.width/animBackMainKof,Screen.height/2.5406f,Screen.width/1.6842f,Screen.height/9.1525f);
		rectChange=new Rect(Screen.width/5.4857f-Screen.width+Screen.width/animBackMainKof,Screen.height/1.1042f,Screen.width/5.9076f,Screen.height/11.134f);
		rectRestart=new Rect(Screen.width/1.5789f-Screen.width+Screen.width/animBackMainKof,Screen.height/1.1042f,Screen.width/5.7313f,Screen.height/11.134f);
		rectBackgrGameOver=new Rect(-Screen.width+Screen.width/animBackMainKof,0,Screen.width,Screen.height);
		rectTimer=new Rect(Screen.width/3.2876f-Screen.width+Screen.width/animBackMainKof,Screen.height/1.5189f,Screen.width/2.6519f,Screen.height/29.1891f);
		if(isGameOver)
		{
			// Done on every OnGUI call while the game is over, keeping the on-screen buttons off
			// and the player sphere kinematic.
			_controls.turnOnScreenButs=false;
			
			_charSphere.gameObject.rigidbody.isKinematic=true;
			// Textures are picked for the current mouse position before the buttons below draw
			// with them.
			VerifPosCurInTotGameOverMenu();
		
			GUI.DrawTexture(rectBackgrGameOver,texture_backgrGameOver);
			animation.Play(animClip[2].name);
			GUI.DrawTexture(rectGameOverText,textureGameOver);
			if(GUI.Button(rectChange,textureChange,myGUIStyle))
			{
				Application.LoadLevel("mainMenu");
			}
			if(GUI.Button(rectRestart,textureRestart,myGUIStyle))
			{
				Application.LoadLevel(Application.loadedLevel);
			}


		}
		if(isGameOver)
		{
			GUI.Label(new Rect(rectTimer),"Your time: "+_guiGameplay.minuteStr+":" +_guiGameplay.sbCommaStr+":" + _guiGameplay.saCommaStr,bigTexts);
			// These style changes come after the label, so they apply from the next OnGUI call.
			bigTexts.font = bankGoticLightBt;
			bigTexts.alignment = TextAnchor.MiddleCenter;
			bigTexts.fontSize = Screen.width/35;
			bigTexts.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
		}
	
	}
	void VerifPosCurInTotGameOverMenu()
	{
		if(rectChange.Contains(Event.current.mousePosition))
		{
			textureChange=textureChange_focuse;
		}
		else
		{
			textureChange=textureChange_unfocuse;
		}
		if(rectRestart.Contains(Event.current.mousePosition))
		{
			textureRestart=textureRestart_focuse;
		}
		else
		{
			textureRestart=textureRestart_unfocuse;
		}
	}
}
