// Stand-in for Unity's audio (UnityEngine): a source prints the clip it plays instead of
// sounding it. Only the members that the game's scripts call. Not Unity's code.
using System;

namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (clip == null)
				return;
			isPlaying = true;
			Console.WriteLine("sound: " + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
