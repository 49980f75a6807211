using UnityEngine;
using Xunit;

// Job 2: scene flow.
public class SceneFlowTests
{
	static IGameFlowModel Flow => GameWorld.Get<IGameFlowModel>();

	static bool Loaded(string root) => GameObject.Find(root) != null || GameObject.Find(root + "(Clone)") != null;

	[Fact]
	public void FirstLaunchGoesIntoLevelOneThenMapLevelRetrySelfieAndMainScreen()
	{
		GameWorld.Boot();
		Assert.Equal(SceneType.MAIN_SCREEN, Flow.CurrentScene);
		Assert.True(Loaded("MainScreenRootGOv4"));

		GameWorld.TapPlay();
		PlayerLoop.RunFor(1f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.False(Loaded("MainScreenRootGOv4"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		Assert.Equal(1, GameWorld.Get<ICurrentLevelInfoModel>().LevelNumber);

		GameWorld.Get<LevelPassedOrLevelFailedPanelExitButtonPressedDDDSignal>().Dispatch(new LevelPlayedProgressInfoTO(false, 1));
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		GameWorld.Get<PlayLevelButtonPressedDDDSignal>().Dispatch(1);
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("LevelBootRootGO"));
		GameWorld.Get<RetryButtonPressedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("LevelBootRootGO"));
		Assert.Equal(SceneType.GP, Flow.CurrentScene);
		GameWorld.Get<GoToNextLevelButtonPressedDDDSignal>().Dispatch(new LevelPlayedProgressInfoTO(true, 1));
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		GameWorld.Get<BraretraSelfieButtonInPanelPressedDDDSignal>().Dispatch(IDCharacters.MR_BEEN_EVIL);
		PlayerLoop.RunFor(2f);
		Assert.True(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.DALRAVO, Flow.CurrentScene);
		GameWorld.Get<BraretraBackToSerpeButtonPressedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		Assert.False(Loaded("DalravoRootGO"));
		Assert.Equal(SceneType.SERPE, Flow.CurrentScene);

		GameWorld.Get<OptionsPanelSerpeBackButtonPressedDDDSignal>().Dispatch();
		PlayerLoop.RunFor(2f);
		Assert.Equal(SceneType.MAIN_SCREEN, Flow.CurrentScene);
	}
}
