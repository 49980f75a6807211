using System;
using System.Linq;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameWorld;

// Job 11: lives, lost, refilled by the timer, refilled and lifted, the full-lives notification.
public class LivesTests
{
	static ILivesModel Lives => GameWorld.Get<ILivesModel>();
	static ITimerLivesModel Timer => GameWorld.Get<ITimerLivesModel>();

	static int SavedLives()
	{
		Assert.True(DeepSaver.Load(out int saved, "lives", "defaultregion"));
		return saved;
	}

	// A level played and lost as its user loses it (its start takes the life): numbers dropped where they trip nothing
	// until the board is full or the moves run out, the panel's give-up, then the failed panel's exit to the map.
	internal static void FailALevel(int level)
	{
		strange.extensions.context.impl.MVCSContext ctx = LevelT2.Start(level);
		LevelT2.Play(ctx, tripFrom: 10);
		PlayerLoop.RunFor(2f);
		Tap(GameObject.Find("BOARD_FULL_PANEL_V2/GiveUpButtonPH/GiveUpButton"));
		PlayerLoop.RunFor(3f);
		Tap(GameObject.Find("LEVEL_FAILED_PANEL/ExitButton"));
		PlayerLoop.RunFor(2f);
	}

	[Fact]
	public void ALifeLostIsGivenBackByTheTimerAfterHalfAnHour()
	{
		GameWorld.Boot();
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.False(Timer.isActive());

		FailALevel(1);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
		Assert.Equal(4, Lives.getCurrentLives());
		Assert.Equal(4, SavedLives());
		Assert.True(Timer.isActive());

		// Half an hour on the map, a frame a second.
		int left = Timer.getCurrentSeconds();
		PlayerLoop.FrameDelta = 1f;
		try
		{
			PlayerLoop.RunFor(600f);
			Assert.InRange(Timer.getCurrentSeconds(), left - 602, left - 598);
			PlayerLoop.RunFor(1200f);
		}
		finally { PlayerLoop.FrameDelta = 1f / 30f; }
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.Equal(5, SavedLives());
		Assert.False(Timer.isActive());
		Assert.Equal(1800, Timer.getCurrentSeconds());
	}

	[Fact]
	public void GoingToBackgroundSchedulesTheFullLivesNotificationOnlyWhenLivesAreMissingAndTimeSpentClosedRegeneratesLives()
	{
		GameWorld.Boot();
		EtceteraAndroid.cancelAllNotifications();
		PlayerLoop.ApplicationPause(true);
		Assert.DoesNotContain(EtceteraAndroid.scheduledNotifications.Values, n => n.subtitle.Contains("FullLives"));
		PlayerLoop.ApplicationPause(false);

		// Two levels lost, one in each run.
		FailALevel(1);
		PlayerLoop.ApplicationQuit();
		GameWorld.Boot(keepData: true);
		FailALevel(1);
		PlayerLoop.RunFor(100f);
		PlayerLoop.ApplicationPause(true);
		Assert.True(DeepSaver.Load(out int id, "FullLivesNotifId", "defaultregion"));
		AndroidNotificationConfiguration full = EtceteraAndroid.scheduledNotifications[id];
		// One life after the running one, plus what is left of the running one.
		Assert.Equal(1800 + Timer.getCurrentSeconds(), full.secondsFromNow);
		PlayerLoop.ApplicationPause(false);
		Assert.False(EtceteraAndroid.scheduledNotifications.ContainsKey(id));

		PlayerLoop.ApplicationQuit();
		Assert.True(DeepSaver.Load(out int timerAtQuit, "timerappclosed", "defaultregion"));
		// The app then stays closed for 2000 seconds: a life and the seconds of the next one beyond it.
		DeepSaver.Save<DateTime>(DateTime.Now.AddSeconds(-2000), "appclosed", "defaultregion");
		GameWorld.Boot(keepData: true);
		Assert.Equal(4, Lives.getCurrentLives());
		Assert.True(Timer.isActive());
		Assert.InRange(Timer.getCurrentSeconds(), 1800 - (2000 - timerAtQuit) - 5, 1800 - (2000 - timerAtQuit) + 5);
	}

	static Text HeartNumber => GameObject.Find("LIVES_HEART_NOCU").GetComponentInChildren<Text>();

	static LivesPanel_FB_VisualModeSetter LivesPanel => GameObject.Find("LIVES_PANEL_FB_NOCU")?.GetComponent<LivesPanel_FB_VisualModeSetter>();

	// The big number of the panel: the digit spawned under its place, if any.
	static string LivesNumberOnPanel => LivesPanel.livesQuantityPH.childCount == 0 ? null : LivesPanel.livesQuantityPH.GetChild(0).GetChild(0).GetChild(0).name.Split('(')[0];

	[Fact]
	public void WithNoLivesAPinOpensTheLivesPanelWhoseRefillAndLiftButtonsWorkAndTheLiftStays()
	{
		// A saved game with level 2 to play and no lives left, saved by the lives model before the boot.
		UserPath.BootAt(2);
		for (int i = 0; i < 5; i++) Lives.decreaseLives();
		PlayerLoop.ApplicationQuit();
		GameWorld.Boot(keepData: true);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal("0", HeartNumber.text);

		// A comet of 250 diamonds bought in the store (approved), from the map's diamonds button; the shop and the
		// purchase panel closed.
		IAP.reset();
		IAP.approveNextPurchase("diamonds_tier4");
		Tap(GameObject.Find("ALL_SERPE_STUFF/DIAMONDS_BAR_IN_SERPE_PH_NOCU"));
		PlayerLoop.Run(5);
		Tap(GameObject.Find("DIAMOND_SHOP_PANEL_NOCU").GetComponentInChildren<D4_CometaBuyButtonView>().gameObject);
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("PURCHASE_DIAMONDS_PANEL/ExitButton"));
		PlayerLoop.RunFor(1f);
		Tap(GameObject.Find("DIAMOND_SHOP_PANEL_NOCU/ExitButton"));
		PlayerLoop.RunFor(1f);
		Assert.Equal(250, GameWorld.Get<IDiamondsModel>().GetBalance());

		GameObject.Find("Pallino2").GetComponent<PallinoButtonView>().OnPointerClick(null);
		PlayerLoop.Run(5);
		Assert.Null(GameObject.Find("PREPLAY_PANEL_NOCU"));
		LivesPanel_FB_VisualModeSetter panel = LivesPanel;
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", panel.transform.parent.name);
		Assert.True(panel.brokenHeart.activeSelf);
		Assert.False(panel.fullHeart.activeSelf);
		Assert.Null(LivesNumberOnPanel);
		Assert.True(panel.refillLivesButtonGO.activeSelf);
		Assert.True(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);
		// The panel follows the timer.
		string shown = panel.timeText.text;
		Assert.Matches("^29:5[0-9]$", shown);
		PlayerLoop.RunFor(2f);
		Assert.NotEqual(shown, panel.timeText.text);

		// The refill fills the lives for its diamonds.
		Tap(panel.refillLivesButtonGO);
		PlayerLoop.Run(20);
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.Equal(241, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal("5", HeartNumber.text);
		Assert.Equal("Cifra_5", LivesNumberOnPanel);
		Assert.Equal("", panel.timeText.text);
		Assert.False(panel.refillLivesButtonGO.activeSelf);

		// The lift-lives heart opens the lift panel, whose buy button lifts the cap once (a second tap charges nothing,
		// diamonds enough for two): the heart then goes.
		Tap(panel.livesLifterHeartRigidbody2D.gameObject);
		PlayerLoop.RunFor(1f);
		Button lift = GameObject.Find("LIFT_LIVES_PANEL_NOCU").GetComponentInChildren<LiftLivesLifetimeBuyButtonView>().GetComponent<Button>();
		lift.OnPointerClick(null);
		PlayerLoop.Run(20);
		lift.OnPointerClick(null);
		PlayerLoop.Run(20);
		Assert.Equal(8, Lives.getMaxLives());
		Assert.Equal(142, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal("8", HeartNumber.text);
		Assert.Equal("Cifra_8", LivesNumberOnPanel);
		Assert.False(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);

		// The lift panel leaves once its count ends; the lives panel's close button, then its exit clip.
		PlayerLoop.RunFor(6f);
		Assert.Null(GameObject.Find("LIFT_LIVES_PANEL_NOCU"));
		Tap(panel.transform.Find("ExitButton").gameObject);
		PlayerLoop.RunFor(2f);
		Assert.Null(LivesPanel);
		Assert.True(DeepSaver.Load(out int max, "ltmaxLives") && max == 8);

		// The next run keeps the lift: the map's heart opens the panel full, without the lift.
		GameWorld.Boot(keepData: true);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		Assert.Equal(8, Lives.getMaxLives());
		Assert.Equal("8", HeartNumber.text);
		Tap(GameObject.Find("LIVES_HEART_NOCU"));
		PlayerLoop.Run(5);
		panel = LivesPanel;
		Assert.True(panel.fullHeart.activeSelf);
		Assert.Equal("Cifra_8", LivesNumberOnPanel);
		Assert.Equal("", panel.timeText.text);
		Assert.False(panel.refillLivesButtonGO.activeSelf);
		Assert.False(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);
	}
}
