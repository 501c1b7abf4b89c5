/*
 * Draws the in-level heads-up display with Unity's immediate-mode GUI: a pause button, three
 * collected-sphere icons, a running clock, an optional ammo count and a locked-level screen. Start
 * looks up the other scene controllers once. Update rebuilds every rect from the current screen
 * size and saves the sphere tally after a win. OnGUI reads those rects and the shared pause,
 * game-over and win flags to decide what to draw. The clock value grows in FixedUpdate, and
 * RunCountTime turns it into text on each OnGUI pass.
 */
using UnityEngine;

public class GUIGameplay : MonoBehaviour {
			
	private WINgui _winGUI;
	
	public GUIStyle gameplayStyle;
	public GUIStyle	inLeft;
	
	public Rect rectShowBar;
	public Rect	rectSobirat1;
	public Rect	rectSobirat2;
	public Rect	rectSobirat3;
	public Rect rectAmmo;
	public Rect rectTime;
	public dead	_dead;
	
	private string strLifes;
	
	public Texture textureShowBarFocuse;
	public Texture textureShowBarUnfocuse;
	public Texture textureSobirat_unGet;
	public Texture textureSobirat_get;
	public Texture lockedScreen;
	
	private Texture textureShowBar;
	private Texture textureSobirat1;
	private Texture textureSobirat2;
	private Texture textureSobirat3;
	
	private Pause_menu _pause_menu;
	
	/// <summary>
	/// Spheres collected in this level. Update caps it at 3, and OutputCatchSpheres lights that
	/// many icons.
	/// </summary>
	public int catchNumber;
	/// <summary>
	/// Running sphere total across levels, read from the "numSpheres" preference in Start and
	/// extended by the win block in Update.
	/// </summary>
	public int timeS;
	public int guiLifes;
	public string	guiLifes_string;
	
	public SphereAttack _sphereAttack;
	public int guiAmmo;
	public string guiAmmo_string;
	
	
	public string	textOfTime; 	//текст для вывода
	/// <summary>
	/// Seconds elapsed in the level, summed in FixedUpdate and formatted by RunCountTime.
	/// </summary>
	public float currentTime;
	public float startTime;
	public float finishTime;
	public float secondsT;
	public float speedTime;
	public int minuteT;
	public int curTimeInt;
	public int secBefComma;
	public int secAftComma;
	public bool isStartCount;
	public bool	isLockedScreen;
	public bool forPortal;
	public bool	isShowAmmo;
	
	public string	curTimeStr;
	public string	secondsStr;
	public string	minuteStr;
	public string sbCommaStr;
	public string	saCommaStr;
	
	public Font bankGoticLightBt;
	public int fontKoof;
	
	private string lifesStr;
	
	public gameOverGUI _gameOverGUI;
	
	public DisplayInfo _displInf;

	
	
	void Start () {
							
		// Each lookup takes a matching object from the scene. Update and OnGUI dereference all of
		// them without checks, so every one must be present.
		_winGUI = (WINgui)FindObjectOfType(typeof(WINgui));
		_dead = (dead)FindObjectOfType(typeof(dead));
		_pause_menu = (Pause_menu)FindObjectOfType(typeof(Pause_menu));
		_gameOverGUI = (gameOverGUI)FindObjectOfType(typeof(gameOverGUI));
		_sphereAttack = (SphereAttack)FindObjectOfType(typeof(SphereAttack));
		_displInf = (DisplayInfo)FindObjectOfType(typeof(DisplayInfo));
		catchNumber = 0;
		
		
		// The total is read once here, so the win block in Update computes its new value from this
		// snapshot rather than from the stored preference.
		timeS = PlayerPrefs.GetInt("numSpheres");
		startTime = Time.time;
		speedTime = 1.0f;
		
		
		
	}
	
	
	void Update () 
	{
		// Screens at least 1280 wide or 720 tall use the first layout. At 1280x720 the three icons
		// sit at x≈590, 628 and 667, each about 23 px wide, in a row around the centre.
		if(Screen.width >= 1280 || Screen.height >= 720)
		{
			rectShowBar = new Rect(Screen.width / 2 - Screen.width / 30.9677f / 2.0f,
										Screen.height / 1.0374f,
										Screen.width / 30.9677f,
										Screen.height / 34.8387f);
			rectSobirat1 = new Rect(Screen.width / 2.1694f,
									Screen.height / 108, 
									Screen.width / 54.8571f,
									Screen.height / 31.7647f);
			rectSobirat2 = new Rect(Screen.width / 2 - Screen.width / 54.8571f / 2.0f,
									Screen.height / 108,
									Screen.width / 54.8571f,
									Screen.height / 31.7647f);
			rectSobirat3 = new Rect(Screen.width / 1.918f,
									Screen.height / 108,
									Screen.width / 54.8571f,
									Screen.height / 31.7647f);
			rectAmmo = new Rect(Screen.width / 8.7272f,
									Screen.height / 60,
									Screen.width / 12.549f,
									Screen.height / 56.8421f);
		
			rectTime = new Rect(Screen.width / 1.176f,
									Screen.height / 60,
									- Screen.width / 7.5f,
									Screen.height / 56.8421f);
		
		}
		else
		{
			rectShowBar = new Rect(Screen.width / 2 - Screen.width / 30.9677f / 2.0f,
										Screen.height / 1.0374f,
										Screen.width / 30.9677f,
										Screen.height / 34.8387f);
			rectSobirat1 = new Rect(Screen.width / 2.293907f,
									Screen.height / 54f, 
									Screen.width / 32.542374f,
									Screen.height / 18.305084f);
			rectSobirat2 = new Rect(Screen.width / 2 - Screen.width / 65.08475f,
									Screen.height / 54f,
									Screen.width / 32.542374f,
									Screen.height / 18.305084f);
			rectSobirat3 = new Rect(Screen.width / 1.8897638f,
									Screen.height / 54f,
									Screen.width / 32.542374f,
									Screen.height / 18.305084f);
			rectAmmo = new Rect(Screen.width / 192f,
									Screen.height / 54f,
									Screen.width / 6.27451f,
									Screen.height / 10.8f);
		
			rectTime = new Rect(Screen.width / 1.2557226f,
									Screen.height / 54f,
									Screen.height / 3.4285715f,
									Screen.height / 10.8f);
		
		}		
		
		// Only the upper bound is enforced. A value of 0 or below leaves every icon unlit in
		// OutputCatchSpheres.
		if( catchNumber >= 3)
			catchNumber = 3;
		
		
		// The shown count is one more than the static dead.lifes.
		guiLifes = dead.lifes + 1;
		guiLifes_string = guiLifes.ToString();
		
		guiAmmo_string = _sphereAttack.numAttacks.ToString();
		
		// The level's best count is written only when it is beaten, so this block runs once per
		// improvement and not on every frame after a win. The running total adds the improvement
		// over the earlier best to the value read in Start.
		if(_winGUI.isWin && catchNumber > PlayerPrefs.GetInt("catchSpheres_" + Application.loadedLevelName))
		{
			// With timeS 10, a stored best of 1 and catchNumber 3, the total becomes 10 + 3 - 1 =
			// 12, and the best becomes 3.
			int numSpheres = timeS + catchNumber - PlayerPrefs.GetInt("catchSpheres_" + Application.loadedLevelName);
			PlayerPrefs.SetInt("catchSpheres_" + Application.loadedLevelName, catchNumber);
			
			PlayerPrefs.SetInt("numSpheres", numSpheres);
			print(PlayerPrefs.GetInt("numSpheres"));
		}
		
		
		
	
	}
	
	void VerifPosCurInTotMainMenu()
	{
		
		
		// Event.current and its GUI-space mouse position are only valid inside OnGUI, which is why
		// OnGUI calls this method before drawing.
		if( rectShowBar.Contains(Event.current.mousePosition))
			{
				textureShowBar = textureShowBarFocuse;
			}
			else
			{
				textureShowBar = textureShowBarUnfocuse;
			}
		
	}

	void OutputCatchSpheres()
	{
		
		// All three icons are reset first so a lower count in a later pass clears icons lit
		// earlier.
		textureSobirat1 = textureSobirat_unGet;
		textureSobirat2 = textureSobirat_unGet; 
		textureSobirat3 = textureSobirat_unGet;
				
		switch(catchNumber)
		{
		case 1:
			textureSobirat1 = textureSobirat_get;
			break;
		case 2:
			textureSobirat1 = textureSobirat_get;
			textureSobirat2 = textureSobirat_get;
			break;
		case 3:
			textureSobirat1 = textureSobirat_get;
			textureSobirat2 = textureSobirat_get;
			textureSobirat3 = textureSobirat_get;
			break;
		}
	}
	
	void OnGUI()
	{
		VerifPosCurInTotMainMenu();
		
		OutputCatchSpheres();
		
		
		// The && chain short-circuits, so the pause button is neither drawn nor clickable while
		// paused, after game over or after a win. On the event where it is clicked, the else
		// branch is skipped and the rest of the HUD is not drawn for that event.
		if(
		 _pause_menu.isPause == false
		 && _gameOverGUI.isGameOver == false
		 && _winGUI.isWin == false
		 &&	GUI.Button(rectShowBar, textureShowBar, gameplayStyle)
		)
		{
			// Clip 1 is stopped before clip 0 plays, and both pause flags are flipped together.
			_pause_menu.animation.Stop(_pause_menu.animClip[1].name);
			_pause_menu.animation.Play(_pause_menu.animClip[0].name);
			_pause_menu.isPressPause = !_pause_menu.isPressPause;
			_pause_menu.isPause = !_pause_menu.isPause;	
		}
		else
		{
			GUI.DrawTexture(rectSobirat1, textureSobirat1);
			GUI.DrawTexture(rectSobirat2, textureSobirat2);
			GUI.DrawTexture(rectSobirat3, textureSobirat3);
		
			if( _gameOverGUI.isGameOver == false ) 
			{
				inLeft.font = bankGoticLightBt;
				inLeft.alignment = TextAnchor.UpperLeft;
				// Integer division: at width 1920 with fontKoof 40 the size is 48, and a fontKoof
				// of 0 throws.
				inLeft.fontSize =  Screen.width / fontKoof;
				inLeft.normal.textColor = new Color( 1, 1, 1 ); 
			}	
				
			// The clock text is refreshed just before it is drawn. After game over or a win,
			// RunCountTime leaves textOfTime unchanged, so the last time stays on screen.
			RunCountTime();
			
			GUI.Label(rectTime, textOfTime, inLeft);
			if (isShowAmmo)
			{
				GUI.Label(rectAmmo, "Ammo: " + guiAmmo_string, inLeft);
			}
			
			//lockedStage
			if(isLockedScreen == true)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), lockedScreen);
				
				// Zero-size rects anchored at the centre x rely on the style's MiddleCenter
				// alignment to centre the text.
				GUI.Label(new Rect(Screen.width/2, Screen.height * 0.30f, 0, 0), "Level is not complited!", 
					_gameOverGUI.bigTexts);		
								
				GUI.Label(new Rect(Screen.width/2, Screen.height * 0.40f, 0, 0), "Please select other level.", _gameOverGUI.bigTexts);
				
				GUI.Label(new Rect(Screen.width/2, Screen.height * 0.50f, 0, 0), "Thank you", _gameOverGUI.bigTexts);
				
				GUI.Label(new Rect(0, Screen.height * 0.65f, Screen.width, Screen.height * 0.2f), "Change level", 
					_gameOverGUI.bigTextsButton
					);
				
				// The visible "Change level" text is the label above. This button shares its rect
				// and its label is only a space, so it catches the click.
				if(
					GUI.Button(new Rect(0, Screen.height * 0.65f, Screen.width, Screen.height * 0.2f), " ", 
					_gameOverGUI.bigTextsButton)
				)
				{
					Application.LoadLevel("mainMenu");
				}
				
				if(forPortal &&
				GUI.Button(new Rect(0, Screen.height * 0.85f, Screen.width, Screen.height * 0.2f), "Support game - Voting in the competition!" 
					)
				)
				{
					Application.OpenURL("http://www.kanobu.ru/special/gamesjam");
				}
				
				// These styles are set after the labels above are drawn, so they take effect from
				// the next OnGUI pass.
				_gameOverGUI.bigTexts.font = bankGoticLightBt;
				_gameOverGUI.bigTexts.alignment = TextAnchor.MiddleCenter;
				_gameOverGUI.bigTexts.fontSize =  Screen.width / 35;
				_gameOverGUI.bigTexts.normal.textColor =
					new Color( 1f,1f,1f ); 
				
				_gameOverGUI.bigTextsButton.font = bankGoticLightBt;
				_gameOverGUI.bigTextsButton.alignment = TextAnchor.MiddleCenter;
				_gameOverGUI.bigTextsButton.fontSize =  Screen.width / 35;
				_gameOverGUI.bigTextsButton.normal.textColor =
					new Color( 0.39215687f, 0.39215687f, 1f ); 
			}	
			
			_displInf.DispResolution();
		}
	}
	
	void FixedUpdate()
	{
		
		// Unity does not call FixedUpdate while Time.timeScale is zero, so the clock holds during
		// such a pause.
		currentTime += 1.0f * Time.deltaTime;
	}
	
	void RunCountTime()
	{
		if(_gameOverGUI.isGameOver == false && _winGUI.isWin == false)
		{
			// speedTime stays 1 from Start, so each counting pass resets the time scale to normal.
			Time.timeScale = speedTime;
			curTimeInt = (int)currentTime;
			minuteT = curTimeInt / 60;
			minuteStr = minuteT.ToString();
			// For currentTime 75.3: minuteT 1, secondsT 15.3, F6 gives "15.300000", Remove(6)
			// gives "15.300", the two digits are "15" and the tenth is "3", giving "Time:
			// 01:15:3".
			secondsT = currentTime % 60.0f;
			secondsStr = secondsT.ToString("F6");
			if( secondsT >= 10.0f)
			{
				secondsStr = secondsStr.Remove(6);
				sbCommaStr = secondsStr.Remove(2);
				saCommaStr = secondsStr.Substring(3,1);
			}	
			
			
			if( secondsT < 10.0f)
			{
				// For secondsT 7.25: "7.250000" becomes "7.250", the whole-second digit is padded
				// to "07" and the tenth is "2".
				secondsStr = secondsStr.Remove(5);
				sbCommaStr = secondsStr.Remove(1);
				sbCommaStr = "0" + sbCommaStr;
				saCommaStr = secondsStr.Substring(2,1);
				
			}
			
			// Each band adds the leading zeros its minute and second fields lack. From 600 seconds
			// up, the minute count is shown unpadded.
			if(currentTime < 1.0f)
			{
				textOfTime = "Time: 00:00" + ":" + saCommaStr;
				
			}
			if(currentTime > 1.0f && currentTime < 10.0f)
			{
				textOfTime = "Time: 00" + ":" + sbCommaStr + ":" + saCommaStr;
				
			}
			
			if(currentTime >= 10.0f && currentTime < 60.0f)
			{
				textOfTime = "Time: 00:" + sbCommaStr + ":" + saCommaStr;
			}
			
			if(currentTime >= 60.0f && currentTime < 600.0f)
			{
				textOfTime = "Time: 0" + minuteStr + ":" + sbCommaStr + ":" + saCommaStr;
			}
			
			if(currentTime >= 600.0f)
			{
				textOfTime = "Time: " + minuteStr + ":" + sbCommaStr + ":" + saCommaStr;
			}
		}	
			
	}
}
