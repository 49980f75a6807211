using System;
using System.Linq;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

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

	[Fact]
	public void ALifeLostIsGivenBackByTheTimerAfterHalfAnHour()
	{
		GameWorld.Boot();
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.False(Timer.isActive());

		// As the level start does.
		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		PlayerLoop.RunFor(1f);
		Assert.Equal(4, Lives.getCurrentLives());
		Assert.Equal(4, SavedLives());
		Assert.True(Timer.isActive());

		PlayerLoop.RunFor(600f);
		Assert.InRange(Timer.getCurrentSeconds(), 1198, 1200);
		PlayerLoop.RunFor(1200f);
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.Equal(5, SavedLives());
		Assert.False(Timer.isActive());
		Assert.Equal(1800, Timer.getCurrentSeconds());
	}

	[Fact]
	public void LivesStayBetweenZeroAndTheMaximumWhichTheLiftRaisesToEight()
	{
		GameWorld.Boot();
		DecreaseLivesDDDSignal decrease = GameWorld.Get<DecreaseLivesDDDSignal>();
		for (int i = 0; i < 7; i++) decrease.Dispatch();
		Assert.Equal(0, Lives.getCurrentLives());
		Assert.Equal(LivesStateID.EMPTY_LIVES, Lives.getLivesState());

		GameWorld.Get<RefillLivesSignal>().Dispatch();
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.False(Timer.isActive());
		GameWorld.Get<IncreaseLivesDDDSignal>().Dispatch();
		Assert.Equal(5, Lives.getCurrentLives());

		GameWorld.Get<LiftLivesPurchasedDDDSignal>().Dispatch();
		Assert.Equal(8, Lives.getMaxLives());
		Assert.Equal(8, Lives.getCurrentLives());
		Assert.True(DeepSaver.Load(out int max, "ltmaxLives") && max == 8);

		GameWorld.Boot(keepData: true);
		Assert.Equal(8, Lives.getMaxLives());
		Assert.Equal(8, Lives.getCurrentLives());
	}

	[Fact]
	public void TimeSpentClosedRegeneratesLives()
	{
		GameWorld.Boot();
		DecreaseLivesDDDSignal decrease = GameWorld.Get<DecreaseLivesDDDSignal>();
		decrease.Dispatch();
		decrease.Dispatch();
		PlayerLoop.RunFor(500f);
		PlayerLoop.ApplicationQuit();
		Assert.True(DeepSaver.Load(out int timerAtQuit, "timerappclosed", "defaultregion"));
		Assert.InRange(timerAtQuit, 1299, 1301);
		// The app then stays closed for 2000 seconds: a life and 700 seconds of the next one.
		DeepSaver.Save<DateTime>(DateTime.Now.AddSeconds(-2000), "appclosed", "defaultregion");

		GameWorld.Boot(keepData: true);
		Assert.Equal(4, Lives.getCurrentLives());
		Assert.True(Timer.isActive());
		Assert.InRange(Timer.getCurrentSeconds(), 1800 - (2000 - timerAtQuit) - 5, 1800 - (2000 - timerAtQuit) + 5);
	}

	[Fact]
	public void GoingToBackgroundSchedulesTheFullLivesNotificationOnlyWhenLivesAreMissing()
	{
		GameWorld.Boot();
		EtceteraAndroid.cancelAllNotifications();
		PlayerLoop.ApplicationPause(true);
		Assert.DoesNotContain(EtceteraAndroid.scheduledNotifications.Values, n => n.subtitle.Contains("FullLives"));
		PlayerLoop.ApplicationPause(false);

		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		PlayerLoop.RunFor(100f);
		PlayerLoop.ApplicationPause(true);
		Assert.True(DeepSaver.Load(out int id, "FullLivesNotifId", "defaultregion"));
		AndroidNotificationConfiguration full = EtceteraAndroid.scheduledNotifications[id];
		// One life after the running one, plus what is left of the running one.
		Assert.Equal(1800 + Timer.getCurrentSeconds(), full.secondsFromNow);

		PlayerLoop.ApplicationPause(false);
		Assert.False(EtceteraAndroid.scheduledNotifications.ContainsKey(id));
	}

	// A game with level 1 passed and level 2 to play, on the map.
	static void BootOnTheMap(bool keepData = false)
	{
		GameWorld.Boot(keepData);
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(1, GameConstants.LevelProgressState.PASSED) { AchievedStars = 1 });
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
	}

	static Text HeartNumber => GameObject.Find("LIVES_HEART_NOCU").GetComponentInChildren<Text>();

	static LivesPanel_FB_VisualModeSetter LivesPanel => GameObject.Find("LIVES_PANEL_FB_NOCU")?.GetComponent<LivesPanel_FB_VisualModeSetter>();

	// The big number of the panel: the digit spawned under its place, if any.
	static string LivesNumberOnPanel => LivesPanel.livesQuantityPH.childCount == 0 ? null : LivesPanel.livesQuantityPH.GetChild(0).GetChild(0).GetChild(0).name.Replace("(Clone)", "");

	[Fact]
	public void WithNoLivesAPinOpensTheLivesPanelWhoseRefillAndLiftButtonsWork()
	{
		BootOnTheMap();
		Assert.Equal("5", HeartNumber.text);
		for (int i = 0; i < 5; i++) GameWorld.Get<DecreaseLivesDDDSignal>().Dispatch();
		Assert.Equal("0", HeartNumber.text);

		GameObject.Find("Pallino2").GetComponent<PallinoButtonView>().onTap();
		PlayerLoop.Run(5);
		Assert.Null(GameObject.Find("PREPLAY_PANEL_NOCU"));
		LivesPanel_FB_VisualModeSetter panel = LivesPanel;
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", panel.transform.parent.name);
		Assert.True(panel.brokenHeart.activeSelf);
		Assert.False(panel.fullHeart.activeSelf);
		Assert.Null(LivesNumberOnPanel);
		Assert.Equal("30:00", panel.timeText.text);
		Assert.True(panel.refillLivesButtonGO.activeSelf);
		Assert.True(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);

		// The panel follows the timer and the lives.
		PlayerLoop.RunFor(2f);
		GameWorld.Get<IncreaseLivesDDDSignal>().Dispatch();
		PlayerLoop.Run(20);
		Assert.Matches("^29:5[0-9]$", panel.timeText.text);
		Assert.Equal("Cifra_1", LivesNumberOnPanel);
		Assert.True(panel.fullHeart.activeSelf);

		// Diamonds enough for two lifts: the second tap on the lift must not charge again.
		GameWorld.Get<IDiamondsModel>().Deposit(220);
		panel.refillLivesButtonGO.GetComponent<RefillLivesButtonView>().onTap();
		PlayerLoop.Run(20);
		Assert.Equal(5, Lives.getCurrentLives());
		Assert.Equal(211, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal("5", HeartNumber.text);
		Assert.Equal("Cifra_5", LivesNumberOnPanel);
		Assert.Equal("", panel.timeText.text);
		Assert.False(panel.refillLivesButtonGO.activeSelf);

		// The lift-lives heart opens the lift panel, whose buy button lifts the cap once (a second tap charges nothing):
		// the heart then goes.
		panel.livesLifterHeartRigidbody2D.GetComponent<LiftLivesShowPanelButton>().onTap();
		PlayerLoop.RunFor(1f);
		Button lift = GameObject.Find("LIFT_LIVES_PANEL_NOCU").GetComponentInChildren<LiftLivesLifetimeBuyButtonView>().GetComponent<Button>();
		lift.OnPointerClick(null);
		PlayerLoop.Run(20);
		lift.OnPointerClick(null);
		PlayerLoop.Run(20);
		Assert.Equal(8, Lives.getMaxLives());
		Assert.Equal(112, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal("8", HeartNumber.text);
		Assert.Equal("Cifra_8", LivesNumberOnPanel);
		Assert.False(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);

		// The lift panel leaves once its count ends; the lives panel's close button, then its exit clip.
		PlayerLoop.RunFor(6f);
		Assert.Null(GameObject.Find("LIFT_LIVES_PANEL_NOCU"));
		panel.transform.Find("ExitButton").GetComponent<Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.Null(LivesPanel);
	}

	[Fact]
	public void TheMapsHeartOpensTheLivesPanelFullWithoutTheLiftOnceBought()
	{
		GameWorld.Boot();
		GameWorld.Get<LiftLivesPurchasedDDDSignal>().Dispatch();
		BootOnTheMap(keepData: true);
		Assert.Equal("8", HeartNumber.text);

		GameObject.Find("LIVES_HEART_NOCU").GetComponent<LivesButtonView>().onTap();
		PlayerLoop.Run(5);
		LivesPanel_FB_VisualModeSetter panel = LivesPanel;
		Assert.True(panel.fullHeart.activeSelf);
		Assert.Equal("Cifra_8", LivesNumberOnPanel);
		Assert.Equal("", panel.timeText.text);
		Assert.False(panel.refillLivesButtonGO.activeSelf);
		Assert.False(panel.livesLifterHeartRigidbody2D.gameObject.activeSelf);
	}
}
