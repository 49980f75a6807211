using System;
using System.Linq;
using ObreMex.Persistence;
using Prime31;
using UnityEngine;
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
}
