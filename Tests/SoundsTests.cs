using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameWorld;

// Job 19: sounds: music and effects play, stop, resume; volume toggles kept.
public class SoundsTests
{
	static AudioSource Source(string id) => GameObject.Find(id).GetComponent<AudioSource>();

	[Fact]
	public void TheMusicChangesWithTheScenesAndAPinsTapPlaysItsEffect()
	{
		// The main screen and the map play the sigla.
		UserPath.BootAt(4);
		AudioSource sigla = Source("Sigla");
		Assert.True(sigla.isPlaying);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.True(sigla.isPlaying);
		Assert.False(Source("ButtonTap").isPlaying);

		// The pin's tap plays its effect; in the level its theme replaces the sigla.
		strange.extensions.context.impl.MVCSContext level = LevelT2.Start(4);
		Assert.True(Source("ButtonTap").isPlaying);
		AudioSource theme = GameObject.Find("GPThemeControllerGO").GetComponentInChildren<Bgm>().GetComponent<AudioSource>();
		Assert.True(theme.isPlaying);
		Assert.False(sigla.isPlaying);

		// Won by drags: the passed jingle replaces the theme; the passed panel's Next: the sigla again on the map.
		LevelT2.Play(level, tripFrom: 0);
		PlayerLoop.RunFor(12f);
		AudioSource jingle = Source("LevelPassedJingle");
		Assert.True(jingle.isPlaying);
		Assert.False(theme.isPlaying);
		Tap("PANELS_SPAWN_STRUCTURE_GP/LEVEL_PASSED_PANEL/OnlyNextButtonPH/NextButton");
		PlayerLoop.RunFor(3f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.True(sigla.isPlaying);
		Assert.False(jingle.isPlaying);
	}

	[Fact]
	public void TheOptionsMusicAndEffectsButtonsSilenceThemAndAreKeptOnTheNextRun()
	{
		// On the map, the options gear, its music and effects buttons: the sigla stops, a pin's tap plays no effect.
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		AudioSource sigla = Source("Sigla");
		Tap("UnicoOptionGearOutsideButton");
		PlayerLoop.RunFor(1f);
		Tap("UnicoOptionPanel/BGM_ICON_ACTIVE");
		Tap("UnicoOptionPanel/FX_ICON_ACTIVE");
		Assert.False(sigla.isPlaying);
		GameObject.Find("Pallino2").GetComponent<PallinoButtonView>().OnPointerClick(null);
		Assert.False(Source("ButtonTap").isPlaying);

		// On the next run the music is chosen at start but silent; the music button on again resumes it.
		GameWorld.Boot(keepData: true);
		sigla = Source("Sigla");
		Assert.False(GameWorld.Get<IBgmModel>().IsVolumeOn());
		Assert.False(GameWorld.Get<ISoundFxModel>().IsVolumeOn());
		Assert.False(sigla.isPlaying);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Tap("UnicoOptionGearOutsideButton");
		PlayerLoop.RunFor(1f);
		Tap("UnicoOptionPanel/BGM_ICON_ACTIVE");
		Assert.True(sigla.isPlaying);
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool musicOn, "bgmstate"));
		Assert.True(musicOn);
	}
}
