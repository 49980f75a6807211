using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Networking;
using Prime31;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static GameWorld;

// Job 22: tracking events and in-game debug / god panels.
public class TrackingTests
{
	static FlurryAnalytics.LoggedEvent Last(List<FlurryAnalytics.LoggedEvent> events, string name) => events.LastOrDefault(e => e.name == name);

	[Fact]
	public void SessionStartsWithTheSharedSceneAndRunningOutOfLivesIsTracked()
	{
		FlurryAnalytics.startedSessionKeys.Clear();
		GameWorld.Boot();
		Assert.Equal(new[] { "YOUR_FLURRY_ANDROID_DEV_API_KEY" }, FlurryAnalytics.startedSessionKeys);

		// A saved game with one life left, saved by the lives model before the boot; that life lost by failing a level.
		ILivesModel lives = GameWorld.Get<ILivesModel>();
		while (lives.getCurrentLives() > 1) lives.decreaseLives();
		PlayerLoop.ApplicationQuit();
		GameWorld.Boot(keepData: true);
		FlurryAnalytics.loggedEvents.Clear();
		LivesTests.FailALevel(1);
		Assert.Equal(0, GameWorld.Get<ILivesModel>().getCurrentLives());
		Assert.Single(FlurryAnalytics.loggedEvents, e => e.name == "Empty lives");
	}

	[Fact]
	public void LevelPlayedIsATimedEventClosedWithTheResult()
	{
		GameWorld.Boot();
		FlurryAnalytics.loggedEvents.Clear();
		FlurryAnalytics.endedTimedEvents.Clear();
		MVCSContext level = LevelT2.Start(1);
		FlurryAnalytics.LoggedEvent begun = Last(FlurryAnalytics.loggedEvents, "LevelPlayed");
		Assert.True(begun.isTimed);
		Assert.Equal("1", begun.parameters["Level number"]);
		Assert.Empty(FlurryAnalytics.endedTimedEvents);

		// Won by drags: the result as the level's progress keeps it; level 1 has no boss.
		LevelT2.Play(level, 0);
		PlayerLoop.RunFor(10f);
		LevelResultInfo result = GameWorld.Get<ITrippyLevelProgressModel>().GetLevelProgressInfo(1);
		FlurryAnalytics.LoggedEvent ended = Last(FlurryAnalytics.endedTimedEvents, "LevelPlayed");
		Assert.Equal("SUCCESSO", ended.parameters["Level state result"]);
		Assert.Equal(result.AchievedStars.ToString(), ended.parameters["Stars achieved"]);
		Assert.Equal(result.ReachedScore.ToString(), ended.parameters["Score reached"]);
		Assert.Null(Last(FlurryAnalytics.endedTimedEvents, "Boss level played"));
	}

	[Fact]
	public void GodPowersPanelOpensOnShiftGOnlyWhenGodPowersAreOnWithTheMapsZoneAndItsUtilities()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		List<string> shown = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(shown.Add);

		// On the map, the scene's shower has god powers off, as shipped: the keys open nothing.
		Input.Press(KeyCode.LeftShift, KeyCode.G);
		PlayerLoop.Run(2);
		Assert.Empty(shown);
		// A developer's build switches the flag on: the panel shows the map's zone.
		GodPanelView panel = UserPath.GodPanel().GetComponent<GodPanelView>();
		Assert.Equal(new[] { "DebugPurpose/GeneralGodPowersPanel" }, shown);
		Assert.Equal(new[] { false, true, false, false }, new[] { panel.MainScreenZone, panel.SerpeZone, panel.GameplayZone, panel.DalravoZone }.Select(z => z.activeSelf));

		// Its utilities' buttons: fake life messages, the checked sites swapped for wrong ones and back, the crash on purpose;
		// the others call the engine and the plug-ins' stand-ins, and the forced sync finds nobody logged in.
		Transform utils = panel.transform.Find("GodUtils");
		IMessageCenter messages = GameWorld.Get<IMessageCenter>();
		int before = messages.GetNumberOfMessages();
		Tap(utils.Find("ReceivedLifeMessageButton"));
		Tap(utils.Find("RequestedLifeMessageButton"));
		Assert.Equal(before + 2, messages.GetAllMessages().Select(m => m.MessageID).Distinct().Count());
		InternetCheckerRawWWW checker = Object.FindObjectOfType<InternetCheckerRawWWW>();
		Text sites = utils.Find("TextSites").GetComponent<Text>();
		Tap(utils.Find("toggleSiteWrongRightButton"));
		Assert.Equal("Wrong Sites", sites.text);
		Assert.Equal("https://www.baidufakmdsa.com", checker.TEST_ADDRESS_SITE1);
		Tap(utils.Find("toggleSiteWrongRightButton"));
		Assert.Equal("Right Sites", sites.text);
		Assert.Equal("https://google.com", checker.TEST_ADDRESS_SITE2);
		Assert.Throws<System.IndexOutOfRangeException>(() => Tap(utils.Find("MakeMeCrashButton")));
		string log = GameWorld.Log(() =>
		{
			foreach (string tap in new[] { "unloadUnusedAssets", "garbageCollect", "TestReviewRequest", "GPGSAuthenticate", "GPGSIsSignedIn", "GPGSSignOut", "GameCenterReset", "SyncDataNow" })
				Tap(utils.Find(tap + "Button"));
		});
		Assert.Contains("is signed in? False", log);
		Assert.Contains("Unable to sync user data, user not logged", log);
	}

	[Fact]
	public void LevelProgressGodPanelPassesWithTheTappedStarsAndResetsTheProgressThenLeaves()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		Tap(UserPath.GodPanel().transform.Find("SerpeZone/LevelProgressButton").gameObject);
		PlayerLoop.Run(5);
		GameObject levels = GameObject.Find("LevelProgressGodPowersPanel");

		// One star lit at first; Star3 then Star2 tapped: two stars shown. LevelUp passes the level to play with them and the pin moves on;
		// Reset locks all but level 1 and takes the pin back to it.
		Assert.Equal(new[] { true, false, false }, new[] { "Star1", "Star2", "Star3" }.Select(star => levels.transform.Find("Stars/" + star + "/Full").gameObject.activeSelf));
		Tap(levels.transform.Find("Stars/Star3"));
		Tap(levels.transform.Find("Stars/Star2"));
		Assert.Equal(new[] { true, true, false }, new[] { "Star1", "Star2", "Star3" }.Select(star => levels.transform.Find("Stars/" + star + "/Full").gameObject.activeSelf));
		Tap(levels.transform.Find("LevelUpButton").gameObject);
		PlayerLoop.RunFor(1f);
		Assert.Equal(3, progress.CtpLevelNumber);
		Assert.Equal(2, progress.GetLevelProgressInfo(2).AchievedStars);
		Assert.Equal("PinLevel_PH_0003", GameObject.Find("PinLevel").transform.parent.name);
		Tap(levels.transform.Find("ResetButton").gameObject);
		PlayerLoop.RunFor(1f);
		Assert.Equal(1, progress.CtpLevelNumber);
		Assert.Equal(GameConstants.LevelProgressState.Locked, progress.GetLevelProgressInfo(2).LevelState);
		Assert.Equal("PinLevel_PH_0001", GameObject.Find("PinLevel").transform.parent.name);

		// Its exit button, then the god panel's: the map is left bare.
		Tap(levels.transform.Find("ExitButton").gameObject);
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("LevelProgressGodPowersPanel"));
		Tap(GameObject.Find("GeneralGodPowersPanel/ExitButton"));
		PlayerLoop.RunFor(1f);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
	}
}
