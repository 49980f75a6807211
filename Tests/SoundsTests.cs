using UnityEngine;
using Xunit;

// Job 19: sounds: music and effects play, stop, resume; volume toggles kept.
public class SoundsTests : System.IDisposable
{
	// The sound registries are static: the scene's sounds leave them when destroyed, as on a scene unload.
	public void Dispose()
	{
		RemoveSounds();
	}

	[Fact]
	public void MusicAndEffectsPlayStopAndResume()
	{
		GameWorld.Boot();
		AudioSource sigla = SoundsInScene();
		GameWorld.Get<PlayBgmDDDSignal>().Dispatch("Sigla");
		Assert.True(sigla.isPlaying);
		Assert.True(GameWorld.Get<IBgmModel>().AnyInPlay());
		GameWorld.Get<StopCurrentBgmDDDSignal>().Dispatch();
		Assert.False(sigla.isPlaying);
		Assert.False(GameWorld.Get<IBgmModel>().AnyInPlay());
		GameWorld.Get<ResumeCurrentBgmDDDSignal>().Dispatch();
		Assert.True(sigla.isPlaying);

		// A jingle replaces the music; an unknown id throws and leaves the jingle playing.
		GameWorld.Get<PlayBgmDDDSignal>().Dispatch("LevelPassedJingle");
		Assert.False(sigla.isPlaying);
		AudioSource jingle = GameObject.Find("LevelPassedJingle").GetComponent<AudioSource>();
		Assert.True(jingle.isPlaying);
		Assert.Throws<SoundException>(() => GameWorld.Get<PlayBgmDDDSignal>().Dispatch("NoSuchBgm"));
		Assert.True(jingle.isPlaying);

		// A refill bought plays its effect; the effect can be stopped.
		AudioSource refill = GameObject.Find("RefillLives").GetComponent<AudioSource>();
		GameWorld.Get<STITPurchasedDDDSignal>().Dispatch(IDStit.REFILL_LIVES);
		Assert.True(refill.isPlaying);
		GameWorld.Get<StopSoundFxDDDSignal>().Dispatch("RefillLives");
		Assert.False(refill.isPlaying);
	}

	[Fact]
	public void VolumeTogglesStopPlaysAndAreKeptOnTheNextRun()
	{
		GameWorld.Boot();
		AudioSource sigla = SoundsInScene();
		GameWorld.Get<PlayBgmDDDSignal>().Dispatch("Sigla");
		GameWorld.Get<BgmChangeVolumeActiveStateSignal>().Dispatch();
		GameWorld.Get<SoundFxChangeVolumeActiveStateSignal>().Dispatch();
		Assert.False(sigla.isPlaying);
		GameWorld.Get<PlaySoundFxDDDSignal>().Dispatch("RefillLives");
		Assert.False(GameObject.Find("RefillLives").GetComponent<AudioSource>().isPlaying);

		RemoveSounds();
		GameWorld.Boot(keepData: true);
		sigla = SoundsInScene();
		Assert.False(GameWorld.Get<IBgmModel>().IsVolumeOn());
		Assert.False(GameWorld.Get<ISoundFxModel>().IsVolumeOn());
		// With music off the track is chosen but silent; switching music on resumes it.
		GameWorld.Get<PlayBgmDDDSignal>().Dispatch("Sigla");
		Assert.False(sigla.isPlaying);
		GameWorld.Get<BgmChangeVolumeActiveStateSignal>().Dispatch();
		Assert.True(sigla.isPlaying);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool musicOn, "bgmstate"));
		Assert.True(musicOn);
	}

	// The scene's sound objects (blank clips): the managers in the shared context and a loader with a few sounds.
	static AudioSource SoundsInScene()
	{
		GameObject managers = new GameObject("SoundsManagerGO");
		managers.transform.SetParent(GameObject.Find("CrossCStuffBootRootGO").transform);
		managers.AddComponent<BgmManagerView>();
		managers.AddComponent<SoundFxManagerView>();
		managers.AddComponent<SceneSoundBijectorView>();
		GameObject loader = new GameObject("SoundsLoaderGO");
		loader.transform.SetParent(managers.transform);
		Sound<Bgm>(loader, "Sigla");
		Sound<Bgm>(loader, "LevelPassedJingle");
		Sound<SoundFx>(loader, "RefillLives");
		loader.AddComponent<SoundsLoader>();
		PlayerLoop.Run(2);
		return GameObject.Find("Sigla").GetComponent<AudioSource>();
	}

	static void RemoveSounds()
	{
		GameObject managers = GameObject.Find("SoundsManagerGO");
		if (managers != null) Object.Destroy(managers);
		PlayerLoop.Run(1);
	}

	static void Sound<T>(GameObject loader, string id) where T : SoundIdentifierGO
	{
		GameObject sound = new GameObject(id);
		sound.transform.SetParent(loader.transform);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<T>();
	}
}
