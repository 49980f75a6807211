using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameWorld;

// Job 12: rewarded video for lives or doubled coins (the ad stand-in fills no ad).
public class RewardedVideoTests
{

	[Fact]
	public void WithNoAdFilledTheLivesVideoGivesNoLifeAndThePassedPanelOffersNoDoubledCoins()
	{
		// A first launch: the main screen's play (leaving the main screen starts the ads service) goes into level 1.
		GameWorld.Boot();
		MVCSContext level = LevelT2.Start(1);
		Assert.True(UnityEngine.Advertisements.Advertisement.isInitialized);
		Assert.False(RewardedVideosManager.IsVideoAvailable());

		// Played until the board is full; its give-up, then the failed panel's exit: on the map, a life lost.
		LevelT2.Play(level, tripFrom: 10);
		PlayerLoop.Run(30);
		Tap("PANELS_SPAWN_STRUCTURE_GP/BOARD_FULL_PANEL_V2/GiveUpButtonPH/GiveUpButton");
		PlayerLoop.Run(30);
		Tap("PANELS_SPAWN_STRUCTURE_GP/LEVEL_FAILED_PANEL/ExitButton");
		PlayerLoop.RunFor(3f);
		int lives = GameWorld.Get<ILivesModel>().getCurrentLives();
		Assert.Equal(GameWorld.Get<ILivesModel>().getMaxLives() - 1, lives);

		// The map's heart, the lives panel's watch-video button: no ad, so the no-connection panel; no life given.
		Tap("LIVES_HEART_NOCU");
		PlayerLoop.RunFor(2f);
		Tap("LIVES_PANEL_FB_NOCU/WatchVideoButtonPH/" + IDStit.STIT_LIFE_REFILL_VIDEO + "_BuyButtonWithVideoGO");
		PlayerLoop.RunFor(2f);
		Assert.NotNull(GameObject.Find("NO_INTERNET_CONNECTION_PANEL"));
		Assert.Equal(lives, GameWorld.Get<ILivesModel>().getCurrentLives());

		// Level 1 again, won by drags: the passed panel pays its coins and, with no video to watch, pops in its lone
		// Next button; the doubled-coins video button stays hidden in its place.
		Tap("NO_INTERNET_CONNECTION_PANEL/ExitButton");
		PlayerLoop.RunFor(1f);
		Tap("LIVES_PANEL_FB_NOCU/ExitButton");
		PlayerLoop.RunFor(1f);
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		LevelT2.Play(LevelT2.Start(1), tripFrom: 0);
		PlayerLoop.RunFor(15f);
		LevelPassedPanelView passed = GameObject.Find("LEVEL_PASSED_PANEL").GetComponent<LevelPassedPanelView>();
		Assert.True(GameWorld.Get<ICoinsModel>().GetBalance() > coins);
		Assert.Equal(1f, passed.OnlyNexButtonPH.localScale.x);
		Assert.Equal(Vector3.zero, passed.DoubleCoinButtonPH.localScale);
		Assert.Equal(Vector3.zero, passed.NexButtonAFiancoDoubleCoinPH.localScale);
	}
}
