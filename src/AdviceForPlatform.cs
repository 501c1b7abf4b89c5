/*
 * Shows a platform-specific hint texture: texTouch on Android or iPhone, texButton elsewhere. It
 * plays its first animation clip on any frame in which a watched TriggerAdvices reports enterTrig.
 * Update re-reads every trigAdv entry each frame.
 */
using UnityEngine;

public class AdviceForPlatform : MonoBehaviour {
	
	public Texture texTouch;
	public Texture texButton;
	public AnimationClip[] animClip;
	public Transform[] trigAdv;
	public TriggerAdvices _triggerAdvice;
	
	void Start () {
		
		
	_triggerAdvice = (TriggerAdvices) FindObjectOfType(typeof(TriggerAdvices));
	if((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer)){
		gameObject.renderer.material.mainTexture = texTouch;
		}else{
		gameObject.renderer.material.mainTexture = texButton;
		}
		
	}
	
	void Update () {
	for(int i=0; i<trigAdv.Length; i++){
		_triggerAdvice = trigAdv[i].GetComponent< TriggerAdvices>();	
		if(_triggerAdvice.enterTrig){
			animation.Play(animClip[0].name);
					}
			}
	}
}
