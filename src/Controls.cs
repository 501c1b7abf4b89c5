/*
 * Provides the on-screen touch controls for the CharacterSphere. Each Update rebuilds the button
 * rectangles from the screen size. When screen buttons are on, it walks the active touches and
 * turns their phases into public flags, along with the texture each button shows. The
 * CharacterSphere ability flags decide which buttons are read and which ones OnGUI draws. Presses
 * are read only from fingers with id 0 or 1.
 */
using UnityEngine;

public class Controls : MonoBehaviour {
	 public CharacterSphere _charSphere; 
	 
	/// <summary>
	/// Drawing rectangles in GUI coordinates, whose origin is the top-left corner of the screen.
	/// </summary>
	private Rect rectLeftButton;
	private Rect rectRightButton;
	private Rect rectUpButton;
	private Rect rectGravButton;
	private Rect rectAtkButton;
	 
	 /// <summary>
	 /// Hit rectangles tested against Touch.position, whose origin is the bottom-left corner; this
	 /// is why their y values sit near zero while the drawn buttons sit low in GUI space.
	 /// </summary>
	 private Rect touchLeftButton;
	 private Rect touchRightButton;
	private Rect touchUpButton;
	private Rect touchGravButton;
	private Rect touchAtkButton;
	private Rect touchMinPlusButton;
	
	 /// <summary>
	 /// The textures currently shown; Update swaps each one between its Active and nonActive
	 /// variant as touches change.
	 /// </summary>
	 private Texture textureLeftBut;
	 private Texture textureRightBut;
	 private Texture textureUpBut;
	 private Texture textureAtkBut;
	 public Texture leftButActive;
	 public Texture leftBut_nonActive;
	 public Texture rightButActive;
	 public Texture rightBut_nonActive;
	 public Texture upButActive;
	 public Texture upBut_nonActive;
	 public Texture gravButton_Active;
	 public Texture gravButton_nonActive;
	 public Texture textGravHelp;
	public Texture AtkBut_Active;
	 public Texture AtkBut_nonActive;
	public Texture MinBut_nonActive;
	public Texture PlusBut_Active;
	 public Texture pubTexture;
	public Texture textureGravBut;
	/// <summary>
	/// One flag per finger id, so left or right stays held while either finger 0 or finger 1 still
	/// rests on it.
	/// </summary>
	public bool touchLeft_0;
	public bool touchLeft_1;
	public bool touchRight_0;
	public bool touchRight_1;
	 public bool touchUp;
	public bool touchGravOn;//для включения выключения гравитации
	 /// <summary>
	 /// Set together with touchGravOn on every gravity tap, so the two always agree.
	 /// </summary>
	 public bool isPressGravBut;
	/// <summary>
	/// turnOnScreenButs is forced true on Android and iPhone; isScreenButsOn must also be true
	/// before touches are read or buttons drawn.
	/// </summary>
	public bool turnOnScreenButs;
	public bool isScreenButsOn;
	public bool showTouchKoord;
	public bool isActiveGravButton;
	public bool isTouchTab;
	public bool isTouchAtk;
	public IsSomethingUp _isSomethingUp;
	
	void Start () {
	// Every button starts with its inactive texture. Update and OnGUI dereference both looked-up
	// objects directly, so the scene must contain them.
	_charSphere = (CharacterSphere) FindObjectOfType(typeof(CharacterSphere));
		
	textureRightBut = rightBut_nonActive;
	textureLeftBut = leftBut_nonActive;
	textureUpBut = upBut_nonActive;
	textureGravBut = gravButton_nonActive;
	textureAtkBut = AtkBut_nonActive;
	
	_isSomethingUp = (IsSomethingUp) FindObjectOfType(typeof(IsSomethingUp));
		}
	
	void Update () {
	// Rebuilt every frame, so a new resolution takes effect at once. Either dimension reaching its
	// threshold selects this layout, so 1024x768 uses it. Sizes are screen fractions: at 1280x720,
	// a drawn button is 1280/14.883721 ≈ 86 pixels wide and 720/8.372093 ≈ 86 pixels high.
	if((Screen.width >= 1280)||(Screen.height >= 720)){	
	 //черное на разрешении 1280х720
	rectLeftButton = new Rect(Screen.width/14.014599f,Screen.height/1.235698f , Screen.width/14.883721f, Screen.height/8.372093f );
	rectRightButton= new Rect(Screen.width/6.27451f,Screen.height/1.235698f , Screen.width/14.883721f, Screen.height/8.372093f );
	rectUpButton= new Rect(Screen.width/1.1156304f,Screen.height/1.235698f , Screen.width/14.883721f, Screen.height/8.372093f );
	rectGravButton= new Rect(Screen.width/1.2371134f,Screen.height/1.235698f , Screen.width/14.883721f, Screen.height/8.372093f );
	rectAtkButton= new Rect(Screen.width/1.3882864f,Screen.height/1.235698f , Screen.width/14.883721f, Screen.height/8.372093f );
	 
	touchLeftButton = new Rect (Screen.width/28.656717f, Screen.height/154.28572f, Screen.width/8.767123f, Screen.height/4.0148697f );
	touchRightButton = new Rect(Screen.width/6.713287f, Screen.height/154.28572f, Screen.width/8.767123f, Screen.height/4.0148697f ); 
	touchUpButton = new Rect(Screen.width/1.1287478f, Screen.height/154.28572f, Screen.width/8.767123f, Screen.height/4.0148697f ); 
	touchGravButton = new Rect(Screen.width/1.2532637f, Screen.height/154.28572f, Screen.width/11.360947f, Screen.height/4.0148697f ); 
	touchAtkButton = new Rect(Screen.width/1.4634147f, Screen.height/154.28572f, Screen.width/8.767123f, Screen.height/4.0148697f ); 
	touchMinPlusButton = new Rect(Screen.width/28.656717f, Screen.height/3.9130435f, Screen.width/7.1375465f, Screen.height/4.0148697f ); 
		}else{
		 //белое на разрешении 800х480
	rectLeftButton = new Rect(Screen.width/19.793814f,Screen.height/1.3090909f , Screen.width/10.666667f, Screen.height/6f );
	rectRightButton= new Rect(Screen.width/6.0567822f,Screen.height/1.3090909f , Screen.width/10.666667f, Screen.height/6f );
	rectUpButton= new Rect(Screen.width/1.168594f,Screen.height/1.3090909f , Screen.width/10.666667f, Screen.height/6f );
	rectGravButton= new Rect(Screen.width/1.3492621f,Screen.height/1.3090909f , Screen.width/10.666667f, Screen.height/6f );
	rectAtkButton= new Rect(Screen.width/1.59601f,Screen.height/1.3090909f , Screen.width/10.666667f, Screen.height/6f );
	 
	touchLeftButton = new Rect (0, 0, Screen.width/6.6898956f, Screen.height/3.5409837f );
	touchRightButton = new Rect(Screen.width/6.2540717f, 0, Screen.width/8, Screen.height/3.5409837f ); 
	touchUpButton = new Rect(Screen.width/1.1757501f, 0, Screen.width/6.6898956f, Screen.height/3.5409837f ); 
	touchGravButton = new Rect(Screen.width/1.358811f, 0, Screen.width/9.6f, Screen.height/3.5409837f ); 
	touchAtkButton = new Rect(Screen.width/1.6652212f, 0, Screen.width/8, Screen.height/3.5409837f ); 
	touchMinPlusButton = new Rect(Screen.width/28.656717f, Screen.height/3.9130435f, Screen.width/10.666667f, Screen.height/6f ); 
		}
		
		if((Application.platform == RuntimePlatform.Android)
			||(Application.platform == RuntimePlatform.IPhonePlayer)){
			turnOnScreenButs = true;
		}
		
		if(turnOnScreenButs && isScreenButsOn){
			
		foreach(Touch _touch in Input.touches){
            // A finger resting still on a button is what marks it pressed; a touch that keeps
            // moving never activates left, right, attack or up.
            if(_touch.phase == TouchPhase.Stationary){
         	   
		   	if(_charSphere.leftB){
        	// Holding with either finger sets its flag and shows the active left texture.
        	if(_touch.fingerId == 0 && touchLeftButton.Contains(_touch.position)){   
            textureLeftBut = leftButActive;
            touchLeft_0 = true;
				}
			if(_touch.fingerId == 1 && touchLeftButton.Contains(_touch.position)){   
            textureLeftBut = leftButActive;
            touchLeft_1 = true;
				}
			}
			
			if(_charSphere.rightB){
        	if(_touch.fingerId == 0 && touchRightButton.Contains(_touch.position)){   
            textureRightBut = rightButActive;
            touchRight_0 = true;
				} 
			if(_touch.fingerId == 1 && touchRightButton.Contains(_touch.position)){   
            textureRightBut = rightButActive;
            touchRight_1 = true;
				} 
			}
			
			if(_charSphere.attakB){
				if(_touch.fingerId == 0 || _touch.fingerId ==1){
			if(touchAtkButton.Contains(_touch.position)){   
            textureAtkBut = AtkBut_Active;
            isTouchAtk = true;
				} 
			}
			}
			}	
			
			// Lifting a finger releases a button only when it lifts inside that button's
			// rectangle; sliding off is handled in the Moved case.
			if(_touch.phase == TouchPhase.Ended){
			  
			if(_charSphere.leftB){
			if(_touch.fingerId == 0 && touchLeftButton.Contains(_touch.position)){   
            textureLeftBut = leftBut_nonActive;
            touchLeft_0 = false;
				}
			
			if(_touch.fingerId == 1 && touchLeftButton.Contains(_touch.position)){   
            textureLeftBut = leftBut_nonActive;
            touchLeft_1 = false;
				}
			}
			if(_charSphere.rightB){
			if(_touch.fingerId == 0 && touchRightButton.Contains(_touch.position)){   
            textureRightBut = rightBut_nonActive;
            touchRight_0 = false;
				} 
			if(_touch.fingerId == 1 && touchRightButton.Contains(_touch.position)){   
            textureRightBut = rightBut_nonActive;
            touchRight_1 = false;
				} 
			}
			
			// touchUp is shared by both fingers, so lifting either finger on the up button
			// releases it even while the other still rests there.
			if(_charSphere.jumpB){
			if(_touch.fingerId == 0 && touchUpButton.Contains(_touch.position)){   
            textureUpBut = upBut_nonActive;
            touchUp = false;
				} 
				
			if(_touch.fingerId == 1 && touchUpButton.Contains(_touch.position)){   
            textureUpBut = upBut_nonActive;
            touchUp = false;
				} 
				}			
				
				if(_charSphere.attakB){	
				if(_touch.fingerId == 0 || _touch.fingerId ==1){
			if(touchAtkButton.Contains(_touch.position)){   
            textureAtkBut = AtkBut_nonActive;
            isTouchAtk = false;
				} 
			}
			}
			}	
			
			
			
			
			// Sliding off a button clears the flag of the finger that moved; the texture goes
			// inactive once neither finger holds the button.
			if(_touch.phase == TouchPhase.Moved){
			
			if(_charSphere.rightB){
			if(_touch.fingerId == 0 || _touch.fingerId ==1){
				if(touchRightButton.Contains(_touch.position) == false) {
            if(_touch.fingerId == 0) touchRight_0 = false;
            if(_touch.fingerId == 1) touchRight_1 = false;
            if(!touchRight_0 && !touchRight_1) textureRightBut = rightBut_nonActive;
				} 
			}
			}
			
			if(_charSphere.leftB){
			if(_touch.fingerId == 0 || _touch.fingerId ==1){
				if(touchLeftButton.Contains(_touch.position) == false) {
				if(_touch.fingerId == 0) touchLeft_0 = false;
				if(_touch.fingerId == 1) touchLeft_1 = false;
				if(!touchLeft_0 && !touchLeft_1) textureLeftBut = leftBut_nonActive;
					}
				}			
			}
			
			// Any moving finger 0 or 1 outside the up rectangle clears touchUp, even one that was
			// never on it. A finger still resting on up sets it again on its next stationary
			// frame.
			if(_charSphere.jumpB){
			if(_touch.fingerId == 0 || _touch.fingerId ==1){
				if(touchUpButton.Contains(_touch.position) == false) {
				textureUpBut = upBut_nonActive;
				touchUp = false;
					}
				}
			}
			
	if(_charSphere.attakB){
				if(_touch.fingerId == 0 || _touch.fingerId ==1){
				if(touchAtkButton.Contains(_touch.position) == false) {
				textureAtkBut = AtkBut_nonActive;
				isTouchAtk = false;
					}
				}	
		}
			}
			
			
			// Across touches, the last one processed wins. If finger 0 moves elsewhere while
			// finger 1 rests on up, touchUp ends the frame as set only when finger 1 comes later
			// in Input.touches.
			if(_touch.phase == TouchPhase.Stationary){
			if(_charSphere.jumpB){
			if(_touch.fingerId == 0 || _touch.fingerId ==1){
			if(touchUpButton.Contains(_touch.position)){   
            textureUpBut = upButActive;
            touchUp = true;
				} 
			}
			}
			}
			
			
			
			
				// Gravity responds to the start of a tap, not to holding, so each tap can toggle
				// it at most once.
				if(_touch.phase == TouchPhase.Began){
				
				if(_charSphere.upB){
				if((_isSomethingUp.isUp)||(isPressGravBut)){//если бол может упасть или гравитация выключена и значит
				//можно включить
				
		
		    if(_touch.fingerId == 0 || _touch.fingerId ==1){
			if(touchGravButton.Contains(_touch.position)){   
				// Switching on needs IsSomethingUp.isUp and an unpressed button; switching off,
				// below, needs isDown and a pressed button.
				if(isPressGravBut == false){
				 if(_isSomethingUp.isUp){
				 touchGravOn = true;
				isPressGravBut = true;
					textureGravBut = gravButton_Active;
					// The continue ends this touch's pass, so the same tap cannot also reach the
					// switch-back branch; the other touches are still read.
					continue;
				} 
				}
				}
				}
			    // If isDown is false while the button is pressed, the tap does nothing and gravity
			    // stays switched on.
			    if(_isSomethingUp.isDown){
			    if(_touch.fingerId == 0 || _touch.fingerId ==1){
			    if(touchGravButton.Contains(_touch.position)){
					if(isPressGravBut == true){
				 touchGravOn = false;
				isPressGravBut = false;
					textureGravBut = gravButton_nonActive;
				}
				}
				}
				}
				
				}
				}
				
					// Each new tap in the min/plus area flips isTouchTab: false becomes true on
					// one tap and false again on the next, because the first check's continue
					// stops the second from undoing it.
					if(_touch.phase == TouchPhase.Began){
						 
						 if(_touch.fingerId == 1 || _touch.fingerId == 0){
						 if((touchMinPlusButton.Contains(_touch.position)) && (isTouchTab == false)){   
							isTouchTab = true;
						// Continuing here skips the rest of this touch's pass, not the other touches.
						continue;
							} 
						}
						if(_touch.fingerId == 1 || _touch.fingerId == 0){
						if((touchMinPlusButton.Contains(_touch.position)) && (isTouchTab == true)){   
						isTouchTab = false;
						continue;
							} 
						}
				// A new tap on any control rectangle also clears isTouchTab. This check runs
				// whatever the finger id and whichever abilities are enabled.
				if((touchLeftButton.Contains(_touch.position) == true) 
					|| (touchRightButton.Contains(_touch.position) == true)
					|| (touchUpButton.Contains(_touch.position) == true) 
					|| (touchGravButton.Contains(_touch.position) == true)
					|| (touchAtkButton.Contains(_touch.position) == true)){
				isTouchTab = false;
				continue;
					}
				}
				
			}
	}
		}
	}
	
	/// <summary>
	/// Draws each enabled button with the texture Update last chose. OnGUI can run several times
	/// per frame, so it only reads state.
	/// </summary>
	void OnGUI(){
		// Only the left, right, up and gravity hit rectangles are drawn here; attack and min/plus
		// are not.
		if(showTouchKoord){
			GUI.DrawTexture(touchRightButton,pubTexture );
			GUI.DrawTexture(touchLeftButton,pubTexture );
			GUI.DrawTexture(touchUpButton,pubTexture );
			GUI.DrawTexture(touchGravButton,pubTexture );
		}
		
		if(turnOnScreenButs && isScreenButsOn){
 if(_charSphere.rightB){
	GUI.DrawTexture(rectRightButton, textureRightBut );
}
 if(_charSphere.leftB){
	 GUI.DrawTexture(rectLeftButton, textureLeftBut );
	}
 if(_charSphere.jumpB){
	GUI.DrawTexture(rectUpButton, textureUpBut );
}	
 if(_charSphere.upB){	
// Shows textGravHelp instead of the button whenever a tap could not switch gravity on or off,
// using the same condition that Update checks before accepting a gravity tap.
if((_isSomethingUp.isUp)||(isPressGravBut)){
 GUI.DrawTexture(rectGravButton, textureGravBut );
print("isSomethingUp.isUp = true");
}else{
GUI.DrawTexture(rectGravButton, textGravHelp );
}
}
	if(_charSphere.attakB){
 GUI.DrawTexture(rectAtkButton, textureAtkBut );
}
		}
}
	 
	
	void FixedUpdate () {
	
	}
}
