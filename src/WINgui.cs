/*
 * Shows the level-complete screen while isWin is set. Each OnGUI call rebuilds the layout, slid
 * horizontally by animMainKoof, then draws the background, finish texture, three rating circles
 * and the change, restart and next buttons. The circles light up from GUIGameplay.catchNumber, the
 * win sound plays once and the soundtrack fades. The next button parses the scene name as a level
 * number and loads the following level only if AvailibleLevels marks it available; otherwise
 * drawHint shows a "Not enough spheres" label.
 */
using UnityEngine;

public class WINgui : MonoBehaviour {

	public TurnOnOnceAnimation _tOOA;
	public CharacterSphere _charSphere;
	public GUIGameplay _guiGameplay;
	private gameOverGUI _goGUI;

	public GUIStyle myGUIStyle;

	private Texture textureChange;
	private Texture textureRestart;
	private Texture textureNext;
	private Texture textureCircle1;
	private Texture textureCircle2;
	private Texture textureCircle3;
	public Texture textureFinish;
	public Texture textureChange_unfocuse;
	public Texture textureChange_focuse;
	public Texture textureRestart_unfocuse;
	public Texture texureRestart_focuse;
	public Texture textureNext_unfocuse;
	public Texture textureNext_focuse;
	public Texture textureCircle_bright;
	public Texture textureCircle_dark;
	public Texture textureBackground;

	private Rect rectFinishText;
	private Rect rectCircle1;
	private Rect rectCircle2;
	private Rect rectCircle3;
	private Rect rectChange;
	private Rect rectRestart;
	private Rect rectNext;
	private Rect rectBackground;
	private Rect rectNotEnought;
	private Rect rectNewLevel;
	public Rect rectTimer;

	public  bool isWin;
	public bool drawHint;
	public string nameCurLevel;
	public string nameNextLevel;
	public int numCurLevel;
	public int numNextLevel;

	public Controls _controls;

	public float animMainKoof;
	public float animText;
	public float speedOfAnim;
	private float animKoof;

	public AnimationClip[] animClip;
	public bool canLoadLevel;

	private AvailibleLevels _availLev;

	public AudioSource soundTrack;
	public AudioSource sound_Win;

	private int ia;
	// Use this for initialization
	void Start () {
		_tOOA=FindObjectOfType(typeof(TurnOnOnceAnimation)) as TurnOnOnceAnimation;
		_charSphere=FindObjectOfType(typeof(CharacterSphere)) as CharacterSphere;
		_guiGameplay=FindObjectOfType(typeof(GUIGameplay)) as GUIGameplay;
		_controls=FindObjectOfType(typeof(Controls)) as Controls;
		_goGUI=FindObjectOfType(typeof(gameOverGUI)) as gameOverGUI;
		_availLev=FindObjectOfType(typeof(AvailibleLevels)) as AvailibleLevels;
		ia=0;

		// The win sound starts muted and is set to full volume only while the win screen is drawn.
		sound_Win.volume=0;

		// Circles start dark; VerifPosCurInTotWINgui brightens them and nothing here darkens them
		// again.
		textureCircle1=textureCircle_dark;
		textureCircle2=textureCircle_dark;
		textureCircle3=textureCircle_dark;

	}
	void Uptade()
	{

	}
	void OnGUI()
	{
		// Every rect adds -Screen.width + Screen.width/animMainKoof to its x. At animMainKoof 1
		// the offset is 0, and on a 1920 wide screen the finish text sits at about x 723. At 2,
		// everything moves 960 pixels left.
		rectFinishText=new Rect(Screen.width/2.6556f-Screen.width+Screen.width/animMainKoof,Screen.height/2.7272f,Screen.width/4.0851f,Screen.height/22.5f);
		rectChange=new Rect(Screen.width/14.3283f-Screen.width+Screen.width/animMainKoof,Screen.height/1.1042f,Screen.width/5.9076f,Screen.height/11.134f);
		rectRestart=new Rect(Screen.width/2.4489f-Screen.width+Screen.width/animMainKoof,Screen.height/1.1042f,Screen.width/5.7313f,Screen.height/11.134f);
		rectNext=new Rect(Screen.width/1.2656f-Screen.width+Screen.width/animMainKoof,Screen.height/1.1042f,Screen.width/8.8479f,Screen.height/11.134f);
		rectCircle1=new Rect(Screen.width/2.6556f-Screen.width+Screen.width/animMainKoof,Screen.height/2.0729f,Screen.width/15.238f,Screen.height/8.7096f);
		rectCircle2=new Rect(Screen.width/2-Screen.width/15.238f/2-Screen.width+Screen.width/animMainKoof,Screen.height/2.0729f,Screen.width/15.238f,Screen.height/8.7096f);
		rectCircle3=new Rect(Screen.width/1.8028f-Screen.width+Screen.width/animMainKoof,Screen.height/2.0729f,Screen.width/15.238f,Screen.height/8.7096f);
		rectBackground=new Rect(-Screen.width+Screen.width/animMainKoof,0,Screen.width,Screen.height);

		rectTimer=new Rect(Screen.width/3.2876f-Screen.width+Screen.width/animMainKoof,Screen.height/1.5189f,Screen.width/2.6519f,Screen.height/29.1891f);

		// The hint label does not slide with the panel; it moves by animText instead and has a
		// fixed height of 20 pixels.
		rectNotEnought=new Rect(Screen.width/3.0348f+animText,Screen.height*0.15f,Screen.width/3.0917f,20);
		if(isWin)
		{
			GUI.DrawTexture(rectBackground,textureBackground);
			// These run on every OnGUI call while isWin is set. They keep the on-screen buttons
			// off and the player sphere kinematic, so it no longer moves under physics.
			animation.Play(animClip[3].name);
			_controls.turnOnScreenButs=false;
			_charSphere.gameObject.rigidbody.isKinematic=true;
					GUI.DrawTexture(rectFinishText,textureFinish);
			VerifPosCurInTotWINgui();
			if(GUI.Button(rectChange,textureChange,myGUIStyle))
			{
				Application.LoadLevel("mainMenu");
			}
			if(GUI.Button(rectRestart,textureRestart,myGUIStyle))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if(GUI.Button(rectNext,textureNext,myGUIStyle))
			{
				ChangeLevel();
			}

			GUI.DrawTexture(rectCircle1,textureCircle1);
			GUI.DrawTexture(rectCircle2,textureCircle2);
			GUI.DrawTexture(rectCircle3,textureCircle3);
			sound_Win.volume=1.0f;
			// ia stays 1 after the first Play, so the win sound starts only once even though this
			// block repeats.
			if(!sound_Win.isPlaying && ia==0)
			{
				sound_Win.Play();
				ia++;
			}
			// The fade steps by 0.01 per OnGUI call, and Unity calls OnGUI for each GUI event, so
			// its speed follows the event count rather than time.
			soundTrack.volume -= 0.01f;
		}
		if(isWin)
		{
			// The style changes after the label take effect from the next OnGUI call onward.
			GUI.Label(new Rect(rectTimer),"Your time: "+_guiGameplay.minuteStr+":" +_guiGameplay.sbCommaStr+":" + _guiGameplay.saCommaStr,_goGUI.bigTexts);
			_goGUI.bigTexts.font = _goGUI.bankGoticLightBt;
			_goGUI.bigTexts.alignment = TextAnchor.MiddleCenter;
			_goGUI.bigTexts.fontSize = Screen.width/35;
			_goGUI.bigTexts.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
		}
		if(drawHint)
		{
			GUI.Label(new Rect(rectNotEnought),"Not enough spheres",_goGUI.bigTexts);
			_goGUI.bigTexts.font = _goGUI.bankGoticLightBt;
			_goGUI.bigTexts.alignment = TextAnchor.MiddleCenter;
			_goGUI.bigTexts.fontSize = Screen.width/35;
			_goGUI.bigTexts.normal.textColor = new Color(1.0f, 1.0f, 1.0f);
		}
	}
	void VerifPosCurInTotWINgui()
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
			textureRestart=texureRestart_focuse;
		}
		else
		{
			textureRestart=textureRestart_unfocuse;
		}
		if(rectNext.Contains(Event.current.mousePosition))
		{
			textureNext=textureNext_focuse;
		}
		else
		{
			textureNext=textureNext_unfocuse;
		}

		// catchNumber lights the first N circles, e.g. 2 brightens circles 1 and 2; any other
		// value leaves them as they are.
		switch(_guiGameplay.catchNumber)
		{
			case 1:
			textureCircle1=textureCircle_bright;
			break;
			case 2:
			textureCircle1=textureCircle_bright;
			textureCircle2=textureCircle_bright;
			break;
			case 3:
			textureCircle1=textureCircle_bright;
			textureCircle2=textureCircle_bright;
			textureCircle3=textureCircle_bright;
			break;

		}

	}
	void ChangeLevel()
	{
		nameCurLevel=Application.loadedLevelName;
		// Requires the loaded scene's name to be an integer; int.Parse throws a FormatException
		// otherwise, e.g. for mainMenu.
		numCurLevel=int.Parse(nameCurLevel);
		numNextLevel=numCurLevel+1;
		nameNextLevel=numNextLevel.ToString();

		// Only next levels 2 to 8 are checked. From scene 3 the next is 4, and isLevelAvail4
		// decides; any other number changes neither flag.
		switch(numNextLevel)
		{
		case 2:
			if(_availLev.isLevelAvail2)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 3:
			if(_availLev.isLevelAvail3)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 4:
			if(_availLev.isLevelAvail4)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 5:
			if(_availLev.isLevelAvail5)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 6:
			if(_availLev.isLevelAvail6)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 7:
			if(_availLev.isLevelAvail7)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		case 8:
			if(_availLev.isLevelAvail8)
			{
				canLoadLevel=true;
			}
			else
			{
				drawHint=true;
			}
			break;
		}
		// canLoadLevel is never reset here, so once set it stays true for later presses.
		if(canLoadLevel)
		{
			Application.LoadLevelAsync((nameNextLevel));
		}
	}

}
