using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 12: rewarded video for lives or doubled coins (the ad stand-in fills no ad).
public class RewardedVideoTests
{
	[Fact]
	public void LivesVideoWithNoAdGivesNothingAndShowsNoConnectionPanel()
	{
		// On the map (leaving the main screen starts the ads service), a life lost, the map's heart: the lives panel.
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(5);
		int lives = GameWorld.Get<ILivesModel>().getCurrentLives();
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		List<IDStit> gifted = new List<IDStit>();
		GameWorld.Get<STITGiftedDDDSignal>().AddListener(gifted.Add);

		GameObject.Find("LIVES_PANEL_FB_NOCU").GetComponent<LivesPanel_FB_VisualModeSetter>().watchVideoButtonPH.GetComponentInChildren<Button>().OnPointerClick(null);
		PlayerLoop.Run(5);

		Assert.False(RewardedVideosManager.IsVideoAvailable());
		Assert.Equal(new[] { "UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL" }, panels);
		Assert.Empty(gifted);
		Assert.Equal(lives, GameWorld.Get<ILivesModel>().getCurrentLives());
	}

	[Fact]
	public void WithNoAdFilledAPassedLevelOffersNoDoubledCoinsVideo()
	{
		GameWorld.Boot();
		// Leaving the main screen (on a first launch, straight into level 1) starts the ads service.
		GameWorld.TapPlay();
		PlayerLoop.Run(60);
		Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
		Assert.False(RewardedVideosManager.IsVideoAvailable());
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();

		// The level won: the passed panel pays its coins and, with no video to watch, pops in its lone Next button;
		// the doubled-coins video button stays hidden in its place.
		UserPath.GodPanel().transform.Find("GameplayZone").GetComponentInChildren<EasyWinScriptView>().GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(15f);
		LevelPassedPanelView passed = GameObject.Find("LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
		Assert.True(GameWorld.Get<ICoinsModel>().GetBalance() > coins);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);
		Assert.Equal(Vector3.zero, passed.DoubleCoinButtonPH.localScale);
		Assert.Equal(Vector3.zero, passed.NexButtonAFiancoDoubleCoinPH.localScale);
		Assert.NotNull(passed.DoubleCoinButtonPH.GetComponentInChildren<STITBuyButtonWithVideoView>());
	}
}
