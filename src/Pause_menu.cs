/*
 * Runs the in-game pause menu. Update turns Escape presses into the isPressPause and isPause
 * flags, plays the open or close clip from animClip, puts the player sphere to sleep or wakes it,
 * and rebuilds the button rects from the screen size. OnGUI draws the bar and buttons only while
 * menuOpen, which Update copies from isPause, and the buttons write back into those same flags.
 * Escape is ignored once gameOverGUI or WINgui reports game over or a win.
 */
using UnityEngine;

public class Pause_menu : MonoBehaviour {


	public  bool isPause;
	public bool menuOpen;

	public Texture textureResume;
	public Texture textureRestart;
	public Texture textureChange;
	public Texture textureExit;
	public Texture textureHideMenu;

	public GUIStyle myGUIStyle;

	public Rect rectMenuBar;
	public Rect butPosResume;
	public Rect butPosRestart;
	public Rect butPosChange;
	public Rect butPosExit;
	public Rect butPosHideMenu;

	//textures who will be swap in update for focuse of button
	public Texture textureResume_unfocuse;
	public Texture textureResume_focuse;

	public Texture textureRestart_unfocuse;
	public Texture textureRestart_focuse;

	public Texture textureChange_unfocuse;
	public Texture textureChange_focuse;

	public Texture textureExit_unfocuse;
	public Texture textureExit_focuse;

	public Texture textureHideMenu_unfocuse;
	public Texture textureHideMenu_focuse;

	public Texture textureMenuBar;

	public float animKof;
	public float animMainKof;

	public gameOverGUI _gameOverGUI;

	public WINgui _winGui;

	public MainMenu _mainMenu;

	public CharacterSphere _charSphere;
	public AnimationClip[] animClip;
	public bool isPressPause;
	public bool timerStop;

	public Controls _controls;

	// Use this for initialization
	void Start () {
		// The peers are looked up once here, and Update and OnGUI read them every frame, so each
		// of these types must exist in the scene.
		_gameOverGUI=FindObjectOfType(typeof(gameOverGUI)) as gameOverGUI;
		_winGui=FindObjectOfType(typeof(WINgui)) as WINgui;
		_mainMenu=FindObjectOfType(typeof(MainMenu)) as MainMenu;
		_charSphere=FindObjectOfType(typeof(CharacterSphere)) as CharacterSphere;
		isPressPause=false;
		_controls=FindObjectOfType(typeof(Controls)) as Controls;
	}
	
	// Update is called once per frame
	void Update () {
		// The bar's y offset Screen.height/animMainKof equals Screen.height*animKof/1920. On a
		// 1080 high screen with animKof -270, animMainKof is about -7.11 and the bar top sits near
		// 928. With animKof 0 the division gives infinity and the bar starts just below the
		// screen.
		animMainKof=1920/animKof;
			// Only one of the two Escape branches can fire per frame, since they differ only on
			// isPressPause. The first starts the open clip and returns, so nothing below runs this
			// frame.
			if(Input.GetKeyUp(KeyCode.Escape)&&!_gameOverGUI.isGameOver && !_winGui.isWin && !isPressPause)
			{
				animation.Stop(animClip[1].name);
				animation.Play(animClip[0].name);
				isPressPause=true;
				isPause=true;
				return;
		}
			else if(Input.GetKeyUp(KeyCode.Escape) && !_gameOverGUI.isGameOver && !_winGui.isWin && isPressPause)
			{
				// Clearing only isPressPause lets the block below start the close clip and drop
				// isPause.
				isPressPause=false;
		

		}
		// Reached when isPause is set without isPressPause, as after the second Escape: the close
		// clip starts. Both branches clear isPause, so this state lasts at most one frame.
		if(!isPressPause && isPause)
		{
			animation.Stop(animClip[0].name);
			animation.Play(animClip[1].name);
		if(animation[animClip[1].name].time>=animation[animClip[1].name].length)
		{
			animation.Stop(animClip[1].name);
			isPause=false;
				Debug.Log("good");
		}
			else
			{
			Debug.Log("is no good");
			isPause=false;
		}
		}
		// Applied every frame, so the sphere and the on-screen buttons follow isPause as soon as
		// it changes. The on-screen buttons are switched only when turnOnScreenButs is set.
		if(isPause)
		{
			if(_controls.turnOnScreenButs)
			{
				_controls.isScreenButsOn=false;
			}
			_charSphere.SleepSphere();
			menuOpen=true;
		}
		else
		{
			_charSphere.WakeUpSphere();
			menuOpen=false;
			if(_controls.turnOnScreenButs)
			{
				_controls.isScreenButsOn=true;
			}
		}
		if(Screen.width>=1280 || Screen.height>=720)//1280,720
		{
			rectMenuBar=new Rect(0,Screen.height+Screen.height/animMainKof,Screen.width,Screen.height/7.5524f);

			butPosResume=new Rect(Screen.width/13.1506f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);
							
			butPosChange=new Rect(Screen.width/3.4042f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);
							
			butPosRestart=new Rect(Screen.width/1.8677f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);

			butPosExit=new Rect(Screen.width/1.2331f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);

			// Screen.width is an int, so Screen.width/30/2 divides as integers: at 1920 wide the
			// hide button is 64 wide at x 928, centred.
			butPosHideMenu=new Rect(Screen.width/2-Screen.width/30/2,Screen.height/1.1214f,Screen.width/30,Screen.height/1.7647f);


		}
		else
		{
			rectMenuBar=new Rect(0,Screen.height+Screen.height/animMainKof,Screen.width,Screen.height/7.5524f);

			butPosResume=new Rect(Screen.width/13.1506f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);
							
			butPosChange=new Rect(Screen.width/3.4042f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);
							
			butPosRestart=new Rect(Screen.width/1.8677f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);

			butPosExit=new Rect(Screen.width/1.2331f,Screen.height/1.0896f,Screen.width/6.1341f,Screen.height/11.134f);

			butPosHideMenu=new Rect(Screen.width/2-Screen.width/30/2,Screen.height/1.1214f,Screen.width/30,Screen.height/1.7647f);


		}
	}
	void OnGUI()
	{
		 if(menuOpen)
		{
			BReturn_in_menu();

		}
	}
	/// <summary>
	/// Resume flips isPause alone and leaves isPressPause set. The hide button flips both flags, so
	/// after hiding, the next Escape takes the opening branch again.
	/// </summary>
	void BReturn_in_menu()
	{
		if(isPause)
		{
			// Runs before the buttons are drawn, so each button uses the hover texture for this
			// event's mouse position.
			VerifPosCurInTotMainMenu();

			GUI.DrawTexture(rectMenuBar,textureMenuBar);
			if(GUI.Button(butPosResume,textureResume,myGUIStyle))
			{
				isPause=!isPause;
		}
		if(GUI.Button(butPosChange,textureChange,myGUIStyle))
		{
			Application.LoadLevel("mainMenu");
		}
		if(GUI.Button(butPosRestart,textureRestart,myGUIStyle))
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		if(GUI.Button(butPosExit,textureExit,myGUIStyle))
		{
			Application.Quit();
		}
		if(GUI.Button(butPosHideMenu,textureHideMenu,myGUIStyle))
		{
			isPause=!isPause;
			isPressPause=!isPressPause;
		}
		}
		

	
	}
	void VerifPosCurInTotMainMenu()
	{
		if(butPosResume.Contains(Event.current.mousePosition))
		{
			textureResume=textureResume_focuse;
		}
		else
		{
			textureResume=textureResume_unfocuse;
		}
		if(butPosChange.Contains(Event.current.mousePosition))
		{
			textureChange=textureChange_focuse;
		}
		else
		{
			textureChange=textureChange_unfocuse;
		}
		if(butPosRestart.Contains(Event.current.mousePosition))
		{
			textureRestart=textureRestart_focuse;
		}
		else
		{
			textureRestart=textureRestart_unfocuse;
		}
		if(butPosExit.Contains(Event.current.mousePosition))
		{
			textureExit=textureExit_focuse;
		}
		else
		{
			textureExit=textureExit_unfocuse;
		}
		if(butPosHideMenu.Contains(Event.current.mousePosition))
		{
			textureHideMenu=textureHideMenu_focuse;
		}
		else
		{
			textureHideMenu=textureHideMenu_unfocuse;
		}
	}
	void TimerAnim(float time)
	{
		// timerStop is set once time minus this frame's Time.deltaTime is negative, e.g. 0.01
		// passed in with a 0.016 frame.
		time-=Time.deltaTime;
		if(time < 0)
		{	
			timerStop=true;
		}
	}
}
