using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Networking;
using Prime31;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 22: tracking events and in-game debug / god panels.
public class TrackingTests
{
	static FlurryAnalytics.LoggedEvent Last(List<FlurryAnalytics.LoggedEvent> events, string name) => events.LastOrDefault(e => e.name == name);

	// A scene object under a context root, as the engine loads it.
	static T Place<T>(string root) where T : Component
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.transform.SetParent((GameObject.Find(root) ?? GameObject.Find(root + "(Clone)")).transform);
		return go.AddComponent<T>();
	}

	// The level as GPLevelLoaderView instantiates it.
	static MVCSContext Level()
	{
		Object.Instantiate(Resources.Load<GameObject>("LevelBootRootGO"));
		PlayerLoop.Run(2);
		return GameWorld.Context("LevelBootRootGO");
	}

	[Fact]
	public void SessionStartsWithTheSharedSceneAndRunningOutOfLivesIsTracked()
	{
		FlurryAnalytics.loggedEvents.Clear();
		FlurryAnalytics.startedSessionKeys.Clear();
		GameWorld.Boot();
		Assert.Equal(new[] { "YOUR_FLURRY_ANDROID_DEV_API_KEY" }, FlurryAnalytics.startedSessionKeys);

		ILivesModel lives = GameWorld.Get<ILivesModel>();
		lives.refillLives();
		while (lives.getCurrentLives() > 1) lives.decreaseLives();
		Assert.Null(Last(FlurryAnalytics.loggedEvents, "Empty lives"));
		lives.decreaseLives();
		Assert.Single(FlurryAnalytics.loggedEvents, e => e.name == "Empty lives");
	}

	[Fact]
	public void LevelPlayedIsATimedEventClosedWithTheResultAndTheBoostersUsed()
	{
		GameWorld.Boot();
		MVCSContext level = Level();
		FlurryAnalytics.loggedEvents.Clear();
		FlurryAnalytics.endedTimedEvents.Clear();

		level.injectionBinder.GetInstance<TrackProgressionLevelSignal>().Dispatch(LevelPlayedResult.BEGIN, 1, new GPLevelDynamicInfo());
		FlurryAnalytics.LoggedEvent begun = Last(FlurryAnalytics.loggedEvents, "LevelPlayed");
		Assert.True(begun.isTimed);
		Assert.Equal("1", begun.parameters["Level number"]);
		Assert.Empty(FlurryAnalytics.endedTimedEvents);

		level.injectionBinder.GetInstance<TrackBoosterUsageSignal>().Dispatch(IDBoosterInGp.DICE);
		Assert.Equal("DICE", Last(FlurryAnalytics.loggedEvents, "BoosterUsed").parameters["Booster"]);
		Assert.Equal(1, level.injectionBinder.GetInstance<ICurrentLevelTrackInfoModel>().NumberOfBoosterUsed);

		// Level 1's settings, as the scene holds them: no boss target.
		level.injectionBinder.GetInstance<TrackProgressionLevelSignal>().Dispatch(LevelPlayedResult.SUCCESSO, 1, new GPLevelDynamicInfo(3, 1200));
		FlurryAnalytics.LoggedEvent ended = Last(FlurryAnalytics.endedTimedEvents, "LevelPlayed");
		Assert.Equal("SUCCESSO", ended.parameters["Level state result"]);
		Assert.Equal("3", ended.parameters["Stars achieved"]);
		Assert.Equal("1200", ended.parameters["Score reached"]);
		Assert.Null(Last(FlurryAnalytics.endedTimedEvents, "Boss level played"));
	}

	[Fact]
	public void GodPowersPanelOpensOnShiftGOnlyWhenGodPowersAreOn()
	{
		UserPath.BootAt(2);
		GameWorld.TapPlay();
		PlayerLoop.RunFor(2f);
		List<string> shown = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(shown.Add);

		// On the map, the scene's shower has god powers off, as shipped: the keys open nothing.
		GodPanelsShower shower = Object.FindObjectOfType<GodPanelsShower>();
		Assert.False(shower.ActiveGodPowers);
		Input.Press(KeyCode.LeftShift, KeyCode.G);
		PlayerLoop.Run(2);
		Assert.Empty(shown);
		// A developer's build switches the flag on (the developer's switch on the scene's shower, no part added).
		shower.ActiveGodPowers = true;
		Input.Press(KeyCode.LeftShift, KeyCode.G);
		PlayerLoop.Run(2);
		Assert.Equal(new[] { "DebugPurpose/GeneralGodPowersPanel" }, shown);
		GameObject.Find("GeneralGodPowersPanel/SerpeZone/LevelProgressButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		Assert.NotNull(GameObject.Find("LevelProgressGodPowersPanel").GetComponent<LevelProgressGodPanelView>());
	}

	[Fact]
	public void DebugButtonsPassAndResetTheLevelProgressAndWipeTheSavedGame()
	{
		GameWorld.Boot();
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		// The map's buttons, with the map of the first levels shown.
		for (int level = 1; level <= 4; level++) LevelT2.Settings(level, GameplayMode.MOVES, 10, 1000);
		GameWorld.Get<FromMainScreenToSerpeOperationsSignal>("UIBootRootGO").Dispatch();
		PlayerLoop.RunFor(2f);
		LevelProgressTestView levels = Place<LevelProgressTestView>("CrossCStuffBootRootGO");
		PlayerLoop.Run(1);
		levels.PassCTP();
		levels.PassCTP();
		Assert.Equal(3, progress.CtpLevelNumber);
		Assert.Equal(3, progress.GetLevelProgressInfo(2).AchievedStars);
		levels.ResetLevelProgresses();
		Assert.Equal(1, progress.CtpLevelNumber);
		Assert.Equal(GameConstants.LevelProgressState.Locked, progress.GetLevelProgressInfo(2).LevelState);

		// Resetting the game also wipes what the default region keeps, such as the music switched off.
		levels.PassCTP();
		GameWorld.Get<BgmChangeVolumeActiveStateSignal>().Dispatch();
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out bool _, "bgmstate"));
		Place<ResetGameButtonView>("CrossCStuffBootRootGO").onTap();
		Assert.Equal(1, progress.CtpLevelNumber);
		Assert.False(ObreMex.Persistence.DeepSaver.Load(out bool _, "bgmstate"));
	}

	[Fact]
	public void GodButtonsAddFakeLifeMessagesGrantASpinShowTheZoneOfTheSceneAndSwapTheCheckedSites()
	{
		GameWorld.Boot();
		IMessageCenter messages = GameWorld.Get<IMessageCenter>();
		int before = messages.GetNumberOfMessages();
		GodUtilsView utils = Place<GodUtilsView>("CrossCStuffBootRootGO");
		PlayerLoop.Run(1);
		utils.ReceivedLifeMessage();
		utils.RequestedLifeMessage();
		Assert.Equal(before + 2, messages.GetNumberOfMessages());
		Assert.Equal(before + 2, messages.GetAllMessages().Select(m => m.MessageID).Distinct().Count());

		ITrippyWheelModel wheel = GameWorld.Get<ITrippyWheelModel>();
		wheel.SetSpinAvailable(false);
		Place<TrippyWheelGodButton>("CrossCStuffBootRootGO").onTap();
		Assert.True(wheel.IsSpinAvailable());

		GameWorld.Get<IGameFlowModel>().CurrentScene = SceneType.SERPE;
		GodPanelView panel = Place<GodPanelView>("UIBootRootGO");
		GameObject[] zones = { panel.MainScreenZone = new GameObject("Main"), panel.SerpeZone = new GameObject("Serpe"), panel.GameplayZone = new GameObject("Gp"), panel.DalravoZone = new GameObject("Dalravo") };
		PlayerLoop.Run(1);
		Assert.Equal(new[] { false, true, false, false }, zones.Select(z => z.activeSelf));

		InternetCheckerRawWWW checker = UnityEngine.Object.FindObjectOfType<InternetCheckerRawWWW>();
		utils.textSites = new GameObject("sites").AddComponent<UnityEngine.UI.Text>();
		utils.toggleSiteWrongRight();
		Assert.Equal("Wrong Sites", utils.textSites.text);
		Assert.Equal("https://www.baidufakmdsa.com", checker.TEST_ADDRESS_SITE1);
		utils.toggleSiteWrongRight();
		Assert.Equal("Right Sites", utils.textSites.text);
		Assert.Equal("https://google.com", checker.TEST_ADDRESS_SITE2);
	}
}
