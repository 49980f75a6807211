using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

// Job 8: other boosters in play (bin, glove); the level and tools as MagicToolsTests builds them.
public class BoostersTests
{
	[Fact]
	public void ToolDroppedInTheBinCostsOneSavedBinUseAndAMove()
	{
		IInjectionBinder level = MagicToolsTests.StartLevel();
		ICestinoUsageBoosterModel bin = GameWorld.Get<ICestinoUsageBoosterModel>();
		int uses = bin.GetBoosterQuantity();
		int available = level.GetInstance<IMovesCounterModel>().getAvailableMoves();
		GameObject cestino = MagicToolsTests.Child(MagicToolsTests.LevelRoot(), "CestinoGO");
		cestino.tag = "Cestino";

		CommonMTBehavior balloon = MagicToolsTests.Spawn<BalloonView>(IDMagicTools.BALLOON, shopped: false);
		MagicToolsTests.Drop(level, balloon, cestino);
		PlayerLoop.Run(10);

		Assert.Equal(uses - 1, bin.GetBoosterQuantity());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int saved, "cestinouse"));
		Assert.Equal(uses - 1, saved);
		Assert.False(balloon.gameObject.activeSelf);
		Assert.Equal(available - 1, level.GetInstance<IMovesCounterModel>().getAvailableMoves());
	}

	[Fact]
	public void GloveKeepsOneToolAndSendsASecondBack()
	{
		IInjectionBinder level = MagicToolsTests.StartLevel();
		IGuantoModel glove = level.GetInstance<IGuantoModel>();
		GameObject guanto = MagicToolsTests.Child(MagicToolsTests.LevelRoot(), "GuantoGO");
		guanto.tag = "Guanto";
		ElementInGuantoPutter putter = guanto.AddComponent<ElementInGuantoPutter>();
		putter.ElementGuantato_PH = MagicToolsTests.Child(guanto, "ElementGuantato_PH").transform;

		CommonMTBehavior dice = MagicToolsTests.Spawn<DiceView>(IDMagicTools.DICE, shopped: false);
		MagicToolsTests.Drop(level, dice, guanto);
		Assert.False(glove.guantoCanBeUsed());
		Assert.Same(putter.ElementGuantato_PH, dice.transform.parent);
		Assert.Equal(MoveOrigin.guantone, dice.mtOrigin);

		CommonMTBehavior brush = MagicToolsTests.Spawn<PaintbrushView>(IDMagicTools.PAINTBRUSH, shopped: false);
		Transform home = brush.transform.parent;
		MagicToolsTests.Drop(level, brush, guanto);
		PlayerLoop.Run(10);
		Assert.Same(home, brush.transform.parent);
		Assert.Same(putter.ElementGuantato_PH, dice.transform.parent);
	}
}
