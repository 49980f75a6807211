using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 21: tutorial moments: hand, highlight arrow, limitations, reset.
public class TutorialTests
{
	static bool Touchable(int box) => GameObject.Find("Box" + box).GetComponent<BoxCollider2D>().enabled;

	[Fact]
	public void TheTutorialsHandLeadsTheFirstMoveWhichTheNextTurnsMomentResets()
	{
		// Level 16, the bin's tutorial: its first moment shows the hand and the arrow on the gate and limits touch to them.
		UserPath.BootAt(16);
		MVCSContext level = LevelT2.Start(16);
		ManoTutorialView hand = GameObject.Find("ManoTutorialPutterGO").transform.GetChild(0).GetComponent<ManoTutorialView>();
		Transform arrow = GameObject.Find("HighlightArrowPutterGO").transform.GetChild(0).GetChild(0);
		Assert.True(hand.gameObject.activeSelf);
		Assert.True(arrow.gameObject.activeSelf);
		Assert.Equal(180f, arrow.rotation.eulerAngles.z, 1);
		Assert.False(Touchable(1));

		// The hand leads from the gate to the moment's destination, the bin (in the scene a few frames later, slid in):
		// the first move drags the gate's number there.
		GameplayElement target = GameObject.Find("TutorialLevelPutterGO").GetComponentInChildren<TutEditorMomentView>().destinazioneManoAndLimit;
		Assert.Equal(GameplayElement.CESTINO, target);
		PlayerLoop.RunFor(1f);
		NumeModel number = LevelT2.Get<IGateModel>(level).getNume();
		ICestinoUsageBoosterModel bin = LevelT2.Get<ICestinoUsageBoosterModel>(level);
		int bins = bin.GetBoosterQuantity();
		LevelT2.Drop(GPElementGOsFinder.GetGPElement(target).transform.position);
		Assert.Equal(bins - 1, bin.GetBoosterQuantity());

		// The next turn's moment resets the first: hand and arrow gone, the board touchable again.
		PlayerLoop.Run(60);
		Assert.NotSame(number, LevelT2.Get<IGateModel>(level).getNume());
		Assert.False(hand.gameObject.activeSelf);
		Assert.False(arrow.gameObject.activeSelf);
		Assert.True(Touchable(1));
	}
}
