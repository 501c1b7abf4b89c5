using UnityEngine;

/// <summary>
/// Holds default audio values and applies playback settings to the AudioSource on this object.
/// </summary>
public class AudioSettings : MonoBehaviour
{
	 #region Public vars
	public AudioClip aClip;
	public float aVol;
	public float aPitch;
	public int aPriority;
	public bool aLoop;
	 #endregion
	
	 #region Void Start
	/// <summary>
	/// Overwrites any inspector values at startup, giving a volume of 1, a pitch of 1 and a
	/// priority of 255.
	/// </summary>
	void Start()
	{
		aVol = 1f;
	    aPitch = 1f;
		aPriority = 255;
	}
	 #endregion
	
	#region Void PlayAudio
	/// <summary>
	/// Settings are applied even while a sound is already playing, but a new clip only starts once
	/// the source is silent.
	/// </summary>
	public void PlayAudio(AudioClip audioClip, float audioVolume, float audioPitch, int audioPriority, bool audioLoop)
	{
		//Инициируем системный элемент AudioSource, что бы получить возможность управлять звучанием.
		AudioSource Audio = GetComponent<AudioSource>();
		 // Установит audioclip (для воспроизведения звука. 
	    Audio.clip = audioClip ;
		 // Громкость звучания 
	    Audio.volume = audioVolume;
		 // Pitch устанавливает частоту звучания 
	    Audio.pitch = audioPitch;
		 // Приоритет
	    Audio.priority = audioPriority;
		// Зацикливание
	    Audio.loop = audioLoop;
		
		if(Audio.isPlaying == false)
		{
		// Воспроизведение звука 
	    Audio.Play();
		}
	}
	#endregion
}
