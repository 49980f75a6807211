using System.Reflection;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 21: tutorial moments: hand, highlight arrow, limitations, reset.
public class TutorialTests
{
	// Level 1 as a tutorial level whose moments (the level's tutorial prefab) are given; the level is then chosen and started.
	static MVCSContext StartTutorialLevel(params System.Action<TutEditorMomentView>[] moments)
	{
		GameWorld.Boot();
		GameObject settings = GameWorld.LevelSettings(1);
		LevelSettingsMandatoryEditorSetter mandatory = settings.GetComponent<LevelSettingsMandatoryEditorSetter>();
		mandatory.MovesOrSeconds = 10;
		mandatory.ScoreStar1 = 100;
		settings.GetComponent<LevelSettingsFacultativeEditorSetter>().IsTutorialLevel = true;
		Resources.Register("GP_Resos/TutLevs/TUT_LEV1", go =>
		{
			for (int i = 0; i < moments.Length; i++)
			{
				GameObject moment = new GameObject("Moment" + i);
				moment.transform.SetParent(go.transform);
				TutEditorMomentView view = moment.AddComponent<TutEditorMomentView>();
				view.idVignetta = IDVignetta.NONE;
				moments[i](view);
			}
			go.AddComponent<TutLevMomentsGrabberView>();
		});
		// The board's finder keeps the last level's places until a finder is destroyed, as a level's end does.
		Object.Destroy(new GameObject("Finder").AddComponent<GPElementGOsFinder>());
		MVCSContext level = LevelT2.Start(1);
		PlayerLoop.Run(10);
		return level;
	}


	static bool Touchable(int box) => GameObject.Find("Box" + box).GetComponent<BoxCollider2D>().enabled;

	[Fact]
	public void AMomentShowsTheHandAndArrowAndLimitsTouchUntilTheNextMomentResetsIt()
	{
		MVCSContext level = StartTutorialLevel(
			first =>
			{
				first.tutorialTrigger = TutorialTriggerID.GAMESTART;
				first.SET_ManoAndLimitaions = true;
				first.partenzaManoAndLimit = GameplayElement.GATE;
				first.destinazioneManoAndLimit = GameplayElement.BOX1;
				first.SET_highlightWithArrow = true;
				first.element = HighlitableElement.Gate;
				first.arrowDirection = Direction.DOWN;
			},
			second =>
			{
				second.SET_StartTriggerByTurn = true;
				second.turn = 1;
			});
		ManoTutorialView hand = GameObject.Find("ManoTutorialPutterGO").transform.GetChild(0).GetComponent<ManoTutorialView>();
		Transform arrow = GameObject.Find("HighlightArrowPutterGO").transform.GetChild(0).GetChild(0);
		Assert.True(hand.gameObject.activeSelf);
		Assert.True(arrow.gameObject.activeSelf);
		Assert.Equal(180f, arrow.rotation.eulerAngles.z, 1);
		Assert.True(Touchable(1));
		Assert.False(Touchable(2));

		// The first move played starts the second moment, which resets the first.
		level.injectionBinder.GetInstance<NettePlayedMovesIncreaedDDDSignal>().Dispatch(0);
		PlayerLoop.Run(10);
		Assert.False(hand.gameObject.activeSelf);
		Assert.False(arrow.gameObject.activeSelf);
		Assert.True(Touchable(2));
	}
}
