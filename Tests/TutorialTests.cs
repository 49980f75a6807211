using System.Reflection;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 21: tutorial moments: hand, highlight arrow, limitations, reset.
public class TutorialTests
{
	// Level 1 as a tutorial level (its moments are the scene's TUT_LEV1); the level is then chosen and started.
	static MVCSContext StartTutorialLevel()
	{
		GameWorld.Boot();
		GameObject settings = GameWorld.LevelSettings(1);
		LevelSettingsMandatoryEditorSetter mandatory = settings.GetComponent<LevelSettingsMandatoryEditorSetter>();
		mandatory.MovesOrSeconds = 10;
		mandatory.ScoreStar1 = 100;
		settings.GetComponent<LevelSettingsFacultativeEditorSetter>().IsTutorialLevel = true;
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
		// The first moment: the hand leads from the gate to Box1, the only places touchable, the arrow points at the gate.
		MVCSContext level = StartTutorialLevel();
		ManoTutorialView hand = GameObject.Find("ManoTutorialPutterGO").transform.GetChild(0).GetComponent<ManoTutorialView>();
		Transform arrow = GameObject.Find("HighlightArrowPutterGO").transform.GetChild(0).GetChild(0);
		Assert.True(hand.gameObject.activeSelf);
		Assert.True(arrow.gameObject.activeSelf);
		Assert.Equal(180f, arrow.rotation.eulerAngles.z, 1);
		Assert.True(Touchable(1));
		Assert.False(Touchable(2));

		// The first move, where the hand leads (the gate's nume let go over Box1), starts the second moment, which resets the first.
		FullNumeView nume = GameObject.FindWithTag("Gate").GetComponentInChildren<FullNumeView>();
		nume.closestGOCollided = GameObject.Find("Box1");
		nume.iCollided.Dispatch();
		PlayerLoop.Run(60);
		Assert.False(level.injectionBinder.GetInstance<IMatrixBoxes>().isBoxEmpty(0, 0));
		Assert.False(hand.gameObject.activeSelf);
		Assert.False(arrow.gameObject.activeSelf);
		Assert.True(Touchable(2));
	}
}
