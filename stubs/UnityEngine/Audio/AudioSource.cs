// Stand-in for the Unity engine: AudioSource, plays nothing; holds its settings, Play/Stop set isPlaying.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public int priority { get; set; } = 128;
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public float panStereo { get; set; }
		public float spatialBlend { get; set; }
		public float reverbZoneMix { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }
		public bool bypassEffects { get; set; }
		public bool bypassListenerEffects { get; set; }
		public bool bypassReverbZones { get; set; }

		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop; Unity clears it once a non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
