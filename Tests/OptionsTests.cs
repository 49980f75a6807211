using I2.Loc;
using UnityEngine;
using Xunit;

// Job 20: options, language, back button.
public class OptionsTests
{
	[Fact]
	public void OnTheMapTheBackButtonOffersToLeaveTheAppAndThenClosesThatPanel()
	{
		GameWorld.Boot();
		for (int level = 1; level <= 4; level++)
		{
			GameObject settings = new GameObject("LevelSettings_" + LevelsNameBijector.GetLevelNumberInString(level));
			settings.AddComponent<LevelSettingsMandatoryEditorSetter>();
			settings.AddComponent<LevelSettingsFacultativeEditorSetter>();
			settings.AddComponent<LevelSettingsGPGoalEditorSetter>();
		}
		GameWorld.Get<ITrippyLevelProgressModel>().SetLevelProgressInfo(new LevelResultInfo(2, GameConstants.LevelProgressState.CTP));
		GameWorld.Get<MainScreenPlayButtonTappedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);

		// What the checker sends when the device's back key is pressed.
		AndroidBackButtonPressedDDDSignal back = GameWorld.Get<AndroidBackButtonPressedDDDSignal>();
		back.Dispatch();
		PlayerLoop.Run(5);
		GameObject exitPanel = GameObject.Find("SURE_WANNA_EXIT_APP_PANEL_NOCU");
		Assert.Equal("PANELS_SPAWN_STRUCTURE_SERPE", exitPanel.transform.parent.name);
		Assert.Equal(1, PanelStackControllerView.NumOfPanelInScene);

		// With a panel open, back closes the panel and the map stays.
		back.Dispatch();
		PlayerLoop.Run(5);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		Assert.Equal(SceneType.SERPE, GameWorld.Get<IGameFlowModel>().CurrentScene);
	}

	[Fact]
	public void ALanguageButtonSwitchesToAKnownLanguageOnly()
	{
		GameWorld.Boot();
		SetLanguage button = new GameObject("ItalianButton").AddComponent<SetLanguage>();
		button._Language = Loc_IDCurrentLanguages.Italian;
		button.ApplyLanguage();
		Assert.Equal("Italian", LocalizationManager.CurrentLanguage);

		button._Language = "Klingon";
		button.ApplyLanguage();
		Assert.Equal("Italian", LocalizationManager.CurrentLanguage);
		LocalizationManager.CurrentLanguage = Loc_IDCurrentLanguages.English;
	}
}
