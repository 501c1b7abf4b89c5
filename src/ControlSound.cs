/*
 * Fades the sound out each physics step while isDownSound is set.
 */
using UnityEngine;

public class ControlSound : MonoBehaviour {
	public AudioSource sound;
	
	public float startVolume;
	
	public bool isDownSound;
	
	private InDarkOutDark _iDOD;
	// Use this for initialization
	void Start () {
		startVolume = sound.volume;
		_iDOD = (InDarkOutDark) FindObjectOfType(typeof(InDarkOutDark));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate(){
		if(isDownSound)
			DownSound();
	}
	
	public void DownSound(){
		if(sound.volume != 0)
		{
			// Each step removes fade speed times starting volume: speed 0.01 on 0.8 removes 0.008,
			// so 100 steps.
			sound.volume = sound.volume - _iDOD.speed * startVolume;
		}
	}
}
