using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 12: rewarded video for lives or doubled coins (the ad stand-in fills no ad).
public class RewardedVideoTests
{
	// A "watch a video" button as the passed panel would hold it (its place is the level end's, which holds none yet):
	// named after the item it gives, under the UI root.
	static STITBuyButtonWithVideoView VideoButton(string stitName)
	{
		GameObject go = new GameObject(stitName + "_BuyButtonWithVideoGO");
		go.transform.SetParent(GameObject.Find("UIBootRootGO").transform);
		go.AddComponent<Button>();
		STITBuyButtonWithVideoView button = go.AddComponent<STITBuyButtonWithVideoView>();
		PlayerLoop.Run(1);
		return button;
	}

	[Fact]
	public void LivesVideoWithNoAdGivesNothingAndShowsNoConnectionPanel()
	{
		// On the map (leaving the main screen starts the ads service), a life lost, the map's heart: the lives panel.
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		GameObject.Find("LIVES_HEART_NOCU").GetComponent<LivesButtonView>().onTap();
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
	public void DoubledCoinsVideoGivesNothingOnceAdsAreStartedWithNoFill()
	{
		GameWorld.Boot();
		// Leaving the main screen (on a first launch, straight into level 1) starts the ads service.
		GameWorld.TapPlay();
		PlayerLoop.Run(60);
		Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
		Assert.False(RewardedVideosManager.IsVideoAvailable());
		int doubled = 0;
		GameWorld.Get<DoubleGPEarnedCoinsDDDSignal>().AddListener(() => doubled++);
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);

		VideoButton("STIT_DOUBLE_GP_EARNED_COINS").onTap();
		PlayerLoop.Run(5);

		Assert.Equal(0, doubled);
		Assert.Equal(new[] { "UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL" }, panels);
	}
}
