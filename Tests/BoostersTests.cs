using System.Collections.Generic;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

// Job 8: other boosters in play (bin, glove, clear board, extra moves, extra time); the level and tools as MagicToolsTests builds them.
public class BoostersTests
{
	[Fact]
	public void ToolDroppedInTheBinCostsOneSavedBinUseAndAMove()
	{
		IInjectionBinder level = StartLevelWithBinAndGlove();
		ICestinoUsageBoosterModel bin = GameWorld.Get<ICestinoUsageBoosterModel>();
		int uses = bin.GetBoosterQuantity();
		int available = level.GetInstance<IMovesCounterModel>().getAvailableMoves();
		// The level's bin, in its place, shown as it has uses.
		GameObject cestino = GameObject.Find("CESTINO_CONTAINER_PH/CestinoGO").transform.GetChild(0).gameObject;
		Assert.True(cestino.activeInHierarchy);

		CommonMTBehavior balloon = MagicToolsTests.Spawn(IDMagicTools.BALLOON, shopped: false);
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
		IInjectionBinder level = StartLevelWithBinAndGlove();
		IGuantoModel glove = level.GetInstance<IGuantoModel>();
		GameObject guanto = GameObject.Find("GUANTO_CONTAINER_PH/GuantoGO").transform.GetChild(0).gameObject;
		ElementInGuantoPutter putter = guanto.GetComponent<ElementInGuantoPutter>();

		CommonMTBehavior dice = MagicToolsTests.Spawn(IDMagicTools.DICE, shopped: false);
		MagicToolsTests.Drop(level, dice, guanto);
		Assert.False(glove.guantoCanBeUsed());
		Assert.Same(putter.ElementGuantato_PH, dice.transform.parent);
		Assert.Equal(MoveOrigin.guantone, dice.mtOrigin);

		CommonMTBehavior brush = MagicToolsTests.Spawn(IDMagicTools.PAINTBRUSH, shopped: false);
		Transform home = brush.transform.parent;
		MagicToolsTests.Drop(level, brush, guanto);
		PlayerLoop.Run(10);
		Assert.Same(home, brush.transform.parent);
		Assert.Same(putter.ElementGuantato_PH, dice.transform.parent);
	}

	[Fact]
	public void ClearBoardWithExtraMovesBoughtEmptiesTheBoardOnceItIsBackAndStartsATurn()
	{
		IInjectionBinder level = MagicToolsTests.StartLevel();
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		int available = moves.getAvailableMoves();
		MagicToolsTests.PutNume(level, "Box5", GameColors.RED, 3);
		level.GetInstance<IMatrixFreeze>().freezeBox(0, 0, 3);
		int turns = 0;
		level.GetInstance<StartTurnDCDSignal>().AddListener(() => turns++);
		GameWorld.Get<IDiamondsModel>().Deposit(9);

		// As the board-full panel's buy button does.
		GameWorld.Get<PurchaseSTITSignal>().Dispatch(GameWorld.Get<IClearBoardPlusExtraMovesBoosterSTIT>());
		PlayerLoop.Run(1);
		Assert.Equal(available + 15, moves.getAvailableMoves());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.False(level.GetInstance<IMatrixBoxes>().isBoxEmpty(1, 1));

		// The panel's exit animation ends, then the board's resume clip.
		GameWorld.Get<WaitThisNotParallelDDDSignal>().Dispatch();
		Assert.False(level.GetInstance<IMatrixBoxes>().isBoxEmpty(1, 1));
		PlayerLoop.RunFor(1.1f);
		Assert.True(level.GetInstance<IMatrixBoxes>().isBoxEmpty(1, 1));
		Assert.False(level.GetInstance<IMatrixFreeze>().isBoxFreezed(0, 0));
		Assert.Equal(0, turns);
		PlayerLoop.RunFor(3f);
		Assert.True(GameObject.Find("ClearBoardPowerGO").GetComponent<ClearBoardPowerView>().boardExplosionParticle.isPlaying);
		Assert.Equal(1, turns);
	}

	[Fact]
	public void TimeRunOutPanelsExtraTimeNeedsItsDiamondsThenAddsTwentySecondsAndATurn()
	{
		IInjectionBinder level = StartTimeLevel(3);
		ITimeModel timer = level.GetInstance<ITimeModel>();
		PlayerLoop.RunFor(4);
		Assert.True(timer.IsTimeOver());
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		int turns = 0;
		level.GetInstance<StartTurnDCDSignal>().AddListener(() => turns++);
		BuyExtraTimeBoosterButtonView buy = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL").GetComponentInChildren<BuyExtraTimeBoosterButtonView>();

		buy.onTap();
		Assert.Equal(new[] { "DIAMOND_SHOP_PANEL_NOCU" }, panels);
		Assert.Equal(0, timer.getCurrentSeconds());

		GameWorld.Get<IDiamondsModel>().Deposit(9);
		buy.onTap();
		Assert.Equal(20, timer.getCurrentSeconds());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal(1, turns);
	}

	[Fact]
	public void UseButtonsSpendOneStoredUseAndTheClearBoardCountStopsAtZero()
	{
		IInjectionBinder level = MagicToolsTests.StartLevel();
		GameObject buttons = GameObject.Find("BoostersButtons");
		GameObject label = GameObject.Find("ClearBoardQuantity");
		ICestinoUsageBoosterModel bin = GameWorld.Get<ICestinoUsageBoosterModel>();
		IGuantoUsageBoosterModel glove = GameWorld.Get<IGuantoUsageBoosterModel>();
		IClearBoardBoosterModel clearBoard = GameWorld.Get<IClearBoardBoosterModel>();
		int bins = bin.GetBoosterQuantity(), gloves = glove.GetBoosterQuantity();
		clearBoard.SetBoosterQuantity(1);
		PlayerLoop.Run(1);

		buttons.GetComponent<CestinoUseBoosterUseButtonView>().onTap();
		buttons.GetComponent<GuantoUsageBoosterUseButtonView>().onTap();
		ClearBoardBoosterUseButtonView clear = buttons.GetComponent<ClearBoardBoosterUseButtonView>();
		clear.onTap();
		Assert.Equal("0", label.GetComponent<UnityEngine.UI.Text>().text);
		clear.onTap();

		Assert.Equal(bins - 1, bin.GetBoosterQuantity());
		Assert.Equal(gloves - 1, glove.GetBoosterQuantity());
		Assert.Equal(0, clearBoard.GetBoosterQuantity());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int saved, "cestinouse"));
		Assert.Equal(bins - 1, saved);
	}

	// The level as MagicToolsTests starts it, with the bin and the glove turned on in its data.
	static IInjectionBinder StartLevelWithBinAndGlove()
	{
		return MagicToolsTests.StartLevel(data => data.ACTIVATE_Cestino = data.ACTIVATE_Guanto = true);
	}

	// A time level started from the map, as MagicToolsTests.StartLevel starts a moves level.
	static IInjectionBinder StartTimeLevel(int seconds)
	{
		GameWorld.Boot();
		LevelSettingsMandatoryEditorSetter mandatory = GameWorld.LevelSettings(1).GetComponent<LevelSettingsMandatoryEditorSetter>();
		mandatory.GPMode = GameplayMode.TIME;
		mandatory.MovesOrSeconds = seconds;
		return LevelT2.Start(1).injectionBinder;
	}
}
