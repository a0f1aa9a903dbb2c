/*
 * Persistent audio singleton. Awake keeps the object across scene loads, publishes it through
 * Instance, and adds three sources for music, drop and win sounds with fixed volumes. Start then
 * loads scene 1. Each Play method stops its own source before playing, so the clip restarts rather
 * than overlapping.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
	
	private static AudioManager g_Instance;
	
	AudioSource oMusic;
	AudioSource oDropSound;
	AudioSource oWinSound;
	
	/// <summary>
	/// Returns null until Awake has run.
	/// </summary>
	public static AudioManager Instance(){
		return g_Instance;
	}
	
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(this);
		g_Instance = this;
		
		oMusic = gameObject.AddComponent<AudioSource>();
		oMusic.rolloffMode = AudioRolloffMode.Linear;
		oMusic.loop = false;
		oMusic.volume = 0.2f;
			
		oDropSound = gameObject.AddComponent<AudioSource>();
		oDropSound.rolloffMode = AudioRolloffMode.Linear;
		oDropSound.loop = false;
		oDropSound.volume = 0.05f;
		oDropSound.clip = Resources.Load("sound_drop") as AudioClip;
		
		oWinSound = gameObject.AddComponent<AudioSource>();
		oWinSound.rolloffMode = AudioRolloffMode.Linear;
		oWinSound.loop = false;
		oWinSound.volume = 0.8f;
		oWinSound.clip = Resources.Load("sound_win") as AudioClip;
	}
	
	void Start(){
		Application.LoadLevel(1);
	}
	
	public void PlayStartMusic(){
		// The music clip is reloaded from Resources on each call.
		oMusic.clip = Resources.Load("sound_start") as AudioClip;
		if(oMusic.isPlaying){
			oMusic.Stop();
		}
		oMusic.Play();
	}
	
	public void PlayDropSound(){
		if(oDropSound.isPlaying){
			oDropSound.Stop();
		}
		oDropSound.Play();
	}
	
	public void PlayWinSound(){
		if(oWinSound.isPlaying){
			oWinSound.Stop();
		}
		oWinSound.Play();
	}
	
	public void SetMusicVolume(float fVolume){
		oMusic.volume = fVolume;
	}
}
