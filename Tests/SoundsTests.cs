using UnityEngine;
using Xunit;

// Job 19: sounds: music and effects play, stop, resume; volume toggles kept.
public class SoundsTests
{
	static AudioSource Source(string id) => GameObject.Find(id).GetComponent<AudioSource>();

	[Fact]
	public void MusicAndEffectsPlayStopAndResume()
	{
		GameWorld.Boot();
		AudioSource sigla = Source("Sigla");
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
		AudioSource jingle = Source("LevelPassedJingle");
		Assert.True(jingle.isPlaying);
		Assert.Throws<SoundException>(() => GameWorld.Get<PlayBgmDDDSignal>().Dispatch("NoSuchBgm"));
		Assert.True(jingle.isPlaying);

		// A refill bought plays its effect; the effect can be stopped.
		AudioSource refill = Source("RefillLives");
		GameWorld.Get<STITPurchasedDDDSignal>().Dispatch(IDStit.REFILL_LIVES);
		Assert.True(refill.isPlaying);
		GameWorld.Get<StopSoundFxDDDSignal>().Dispatch("RefillLives");
		Assert.False(refill.isPlaying);
	}

	[Fact]
	public void ALevelPlaysItsThemeAndBackOnTheMapTheSiglaPlaysAgain()
	{
		// Level 11, of the boss song: the level's intro plays its theme.
		UserPath.BootAt(11);
		LevelT2.Start(11);
		AudioSource music = GameObject.Find("GPThemeControllerGO").GetComponentInChildren<Bgm>().GetComponent<AudioSource>();
		Assert.Equal("BossSong", music.name);
		Assert.True(music.isPlaying);
		Assert.False(Source("Sigla").isPlaying);

		GameWorld.Get<LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal>().Dispatch(new LevelPlayedProgressInfoTO(false, 1));
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.True(Source("Sigla").isPlaying);
	}

	[Fact]
	public void VolumeTogglesStopPlaysAndAreKeptOnTheNextRun()
	{
		GameWorld.Boot();
		AudioSource sigla = Source("Sigla");
		GameWorld.Get<BgmChangeVolumeActiveStateSignal>().Dispatch();
		GameWorld.Get<SoundFxChangeVolumeActiveStateSignal>().Dispatch();
		Assert.False(sigla.isPlaying);
		GameWorld.Get<PlaySoundFxDDDSignal>().Dispatch("RefillLives");
		Assert.False(Source("RefillLives").isPlaying);

		// On the next run the music is chosen at start but silent; switching music on resumes it.
		GameWorld.Boot(keepData: true);
		sigla = Source("Sigla");
		Assert.False(GameWorld.Get<IBgmModel>().IsVolumeOn());
		Assert.False(GameWorld.Get<ISoundFxModel>().IsVolumeOn());
		Assert.False(sigla.isPlaying);
		GameWorld.Get<BgmChangeVolumeActiveStateSignal>().Dispatch();
		Assert.True(sigla.isPlaying);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool musicOn, "bgmstate"));
		Assert.True(musicOn);
	}
}
