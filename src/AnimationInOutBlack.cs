/*
 * Plays the first clip when the scene starts. After that, it plays the second clip on every frame
 * in which gameOverGUI reports isGameOver or WINgui reports isWin.
 */
using UnityEngine;

public class AnimationInOutBlack : MonoBehaviour {
 public AnimationClip[] animClip;
 public TurnOnOnceAnimation _turnOnOnceAnimation;
 public gameOverGUI _gameOverGui;
 public WINgui _winGUI;
	
	void Start () {
	_turnOnOnceAnimation = (TurnOnOnceAnimation) FindObjectOfType(typeof(TurnOnOnceAnimation));
	_gameOverGui = (gameOverGUI) FindObjectOfType(typeof(gameOverGUI));
	_winGUI = (WINgui) FindObjectOfType(typeof(WINgui));
	
	
	animation.Play(animClip[0].name); 
	}
	
	void Update () {
	if(_gameOverGui.isGameOver || _winGUI.isWin) {
	 animation.Play(animClip[1].name);  	
		}
	
	}
}
