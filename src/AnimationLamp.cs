/*
 * Plays its clips in sequence once a chosen condition is true: ControlTrigger.touch when
 * useTrigger is set, or BreakObject.destroyed when useDestroy is set. Each clip starts only after
 * the previous one stops, and i counts the clips already played.
 */
using UnityEngine;

public class AnimationLamp : MonoBehaviour {
	public BreakObject _breakObject;
	public ControlTrigger _controlTrigger;
	public AnimationClip[] _animClip;
	int i;
	public bool useTrigger;
	public bool useDestroy;
	bool whatUse;
	void Start () {
	_breakObject = (BreakObject) FindObjectOfType(typeof(BreakObject));
	_controlTrigger = (ControlTrigger) FindObjectOfType(typeof(ControlTrigger));
		i = 0;
	}
	
	void Update () {
	// If both options are set, this block clears useDestroy first, so the trigger condition wins.
	if(useTrigger){
		useDestroy = false;
	whatUse = _controlTrigger.touch;
	}
	if(useDestroy) {
		useTrigger = false;
	whatUse = _breakObject.destroyed;
	}
		if(whatUse && i<_animClip.Length && !animation.isPlaying) {
		animation.Play(_animClip[i].name);
			i++;
		}
	}
}
