using UnityEngine;

/// <summary>
/// Persistent audio holder; Instance() returns the last one woken, so only one should exist across
/// scene loads.
/// </summary>
public class AudioManager : MonoBehaviour {
	
	private static AudioManager g_Instance;
	
	AudioSource oMusic;
	AudioSource oSound1;
	AudioSource oSound2;
	
	public static AudioManager Instance(){
		return g_Instance;
	}
	
	// Use this for initialization
	void Awake () {
		// Keeps this object alive when Start loads level 1, so music survives scene changes.
		DontDestroyOnLoad(this);
		g_Instance = this;
		
		oMusic = gameObject.AddComponent<AudioSource>();
		oMusic.rolloffMode = AudioRolloffMode.Linear;
		oMusic.loop = false;
		oMusic.volume = 0.2f;
			
		oSound1 = gameObject.AddComponent<AudioSource>();
		oSound1.rolloffMode = AudioRolloffMode.Linear;
		oSound1.loop = false;
		oSound1.volume = 0.05f;
		oSound1.clip = Resources.Load("sound_drop") as AudioClip;
		
		oSound2 = gameObject.AddComponent<AudioSource>();
		oSound2.rolloffMode = AudioRolloffMode.Linear;
		oSound2.loop = false;
		oSound2.volume = 0.8f;
		oSound2.clip = Resources.Load("sound_win") as AudioClip;
	}
	
	void Start(){
		// Runs after Awake has set the instance, so level 1 can call Instance() safely.
		Application.LoadLevel(1);
	}
	
	public void PlayStartMusic(){
		// Reloads the clip on every call; stopping first makes a repeat call restart from the
		// beginning.
		oMusic.clip = Resources.Load("sound_start") as AudioClip;
		if(oMusic.isPlaying){
			oMusic.Stop();
		}
		oMusic.Play();
	}
	
	public void PlayDropSound(){
		// Stop before Play so rapid drops restart the clip instead of being ignored.
		if(oSound1.isPlaying){
			oSound1.Stop();
		}
		oSound1.Play();
	}
	
	public void PlayWinSound(){
		if(oSound2.isPlaying){
			oSound2.Stop();
		}
		oSound2.Play();
	}
	
	public void SetMusicVolume(float fVolume){
		oMusic.volume = fVolume;
	}
}
