// Stand-in for the Unity engine: ParticleSystem, emits nothing; Play/Stop/Pause set isPlaying.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public Color startColor { get; set; } = Color.white;

		public bool isPlaying { get; private set; }

		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			isPlaying = true;
			if (withChildren) foreach (ParticleSystem child in Children()) child.isPlaying = true;
		}

		public void Stop() { Stop(true); }

		public void Stop(bool withChildren)
		{
			isPlaying = false;
			if (withChildren) foreach (ParticleSystem child in Children()) child.isPlaying = false;
		}

		public void Pause() { Pause(true); }

		/// <summary>
		/// This is the same as Stop here, whereas Unity's Pause freezes existing particles and sets
		/// isPaused.
		/// </summary>
		public void Pause(bool withChildren) { Stop(withChildren); }

		ParticleSystem[] Children() { return GetComponentsInChildren<ParticleSystem>(); }
	}
}
