using System.Collections.Generic;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

// Job 8: other boosters in play (bin, glove, extra moves, extra time; the clear board bought on the board-full panel is in LevelEndTests); the level and tools as MagicToolsTests builds them.
public class BoostersTests
{
	[Fact]
	public void GatesNumbersDraggedIntoTheBinCostAUseAndAMoveAndAtNoUsesTheBinsHiddenButtonOpensItsBuyPanel()
	{
		IInjectionBinder level = StartLevelWithBinAndGlove();
		ICestinoUsageBoosterModel bin = GameWorld.Get<ICestinoUsageBoosterModel>();
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		int uses = bin.GetBoosterQuantity(), available = moves.getAvailableMoves();
		GameObject cestino = GameObject.Find("CESTINO_CONTAINER_PH/CestinoGO").GetComponent<CestinoManagerView>().UsableElement;
		Assert.True(cestino.activeInHierarchy);

		for (int used = 1; used <= uses; used++)
		{
			MagicToolsTests.Place(cestino.transform.position);
			Assert.Equal(uses - used, bin.GetBoosterQuantity());
		}
		Assert.Equal(available - uses, moves.getAvailableMoves());
		Assert.Equal(0, level.GetInstance<IMatrixBoxes>().getOccupiedBoxesInMatrix());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int saved, "cestinouse"));
		Assert.Equal(0, saved);

		// Out of uses, the bin shows its hidden buy button: a number dropped there goes back and the bin's buy panel opens.
		GameObject buyButton = GameObject.Find("CESTINO_CONTAINER_PH/CestinoGO").GetComponent<CestinoManagerView>().InvisibleBuyButton;
		Assert.False(cestino.activeInHierarchy);
		MagicToolsTests.Place(buyButton.transform.position);
		Assert.Equal(available - uses, moves.getAvailableMoves());
		GameObject panel = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU");
		Assert.True(panel.activeInHierarchy);
		GameWorld.Get<ICoinsModel>().Deposit(2500);
		panel.GetComponentInChildren<BuyCestinoUsageBoosterButtonView>().onTap();
		PlayerLoop.Run(60);
		Assert.True(bin.GetBoosterQuantity() > 0);
		Assert.True(cestino.activeInHierarchy);
	}

	[Fact]
	public void GloveKeepsTheGatesNumberForLaterAndSendsASecondBack()
	{
		IInjectionBinder level = StartLevelWithBinAndGlove();
		IGuantoModel glove = level.GetInstance<IGuantoModel>();
		GameObject guanto = GameObject.Find("GUANTO_CONTAINER_PH/GuantoGO").GetComponent<GuantoManagerView>().UsableElement;
		Transform held = guanto.GetComponent<ElementInGuantoPutter>().ElementGuantato_PH;

		NumeModel kept = MagicToolsTests.Place(guanto.transform.position);
		Assert.False(glove.guantoCanBeUsed());
		Assert.NotNull(held.GetComponentInChildren<FullNumeView>());
		NumeModel next = MagicToolsTests.Place(guanto.transform.position);
		Assert.Same(next, level.GetInstance<IGateModel>().getNume());

		// The kept number dragged from the glove onto the board.
		MagicToolsTests.Drag(held.GetComponentInChildren<FullNumeView>().transform.position, "Box5");
		Assert.Same(kept, level.GetInstance<IMatrixNumes>().getNume(IDBoxes.BOX5));
		Assert.True(glove.guantoCanBeUsed());
	}

	[Fact]
	public void MovesRunOutPanelsExtraMovesButtonBuysFifteenMovesAndThePlayGoesOn()
	{
		GameWorld.Boot();
		// A level of one move (the scene's levels have 20).
		GameWorld.LevelSettings(1).GetComponent<LevelSettingsMandatoryEditorSetter>().MovesOrSeconds = 1;
		IInjectionBinder level = LevelT2.Start(1).injectionBinder;
		MagicToolsTests.Place("Box5");
		PlayerLoop.RunFor(2f);
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		Assert.Equal(0, moves.getAvailableMoves());
		Assert.True(PanelStackControllerView.NumOfPanelInScene > 0);
		STITBuyButtonView buy = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/MOVES_RUN_OUT_PANEL_V3").GetComponentInChildren<STITBuyButtonView>();
		GameWorld.Get<IDiamondsModel>().Deposit(int.Parse(buy.GetComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText.text));

		buy.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.Equal(15, moves.getAvailableMoves());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		MagicToolsTests.Place("Box1");
		Assert.Equal(14, moves.getAvailableMoves());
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
		IInjectionBinder level = MagicToolsTests.StartLevel(1);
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

	// The map's first plain level with the bin and the glove (the scene's levels have the bin from 16, the glove from 26,
	// whose tutorial leads its first move to the glove), played from a saved game.
	static IInjectionBinder StartLevelWithBinAndGlove()
	{
		UserPath.BootAt(27);
		IInjectionBinder level = LevelT2.Start(27).injectionBinder;
		// The bin and the glove slide in beside the gate.
		PlayerLoop.RunFor(1f);
		return level;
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
