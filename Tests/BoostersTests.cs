using System.Collections.Generic;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using static GameWorld;

// Job 8: other boosters in play (bin, glove, extra moves, extra time; the clear board bought on the board-full panel is in LevelEndTests); the level and tools as MagicToolsTests builds them.
public class BoostersTests
{
	[Fact]
	public void GatesNumbersDraggedIntoTheBinCostAUseAndAMoveAndAtNoUsesTheBinsHiddenButtonOpensItsBuyPanel()
	{
		IInjectionBinder level = StartLevelWithBinAndGlove(coins: 2500);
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
		Tap(panel.GetComponentInChildren<STITBuyButtonView>());
		PlayerLoop.Run(60);
		Assert.True(bin.GetBoosterQuantity() > 0);
		Assert.True(cestino.activeInHierarchy);
		// The panel leaves once bought.
		Assert.False(panel.activeInHierarchy);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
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
		// Level 7, of five moves, from a saved game with diamonds.
		LevelT2.BootAt(7, diamonds: 100);
		MVCSContext context = LevelT2.Start(7);
		LevelT2.Play(context, tripFrom: 10);
		PlayerLoop.RunFor(2f);
		IMovesCounterModel moves = LevelT2.Get<IMovesCounterModel>(context);
		Assert.Equal(0, moves.getAvailableMoves());
		Assert.True(PanelStackControllerView.NumOfPanelInScene > 0);
		STITBuyButtonView buy = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/MOVES_RUN_OUT_PANEL_V3").GetComponentInChildren<STITBuyButtonView>();
		int price = int.Parse(buy.GetComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText.text);

		buy.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.RunFor(2f);
		Assert.Equal(15, moves.getAvailableMoves());
		Assert.Equal(100 - price, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		LevelT2.Drop(LevelT2.Aim(context, trip: true));
		Assert.Equal(14, moves.getAvailableMoves());
	}

	[Fact]
	public void TimeRunOutPanelsExtraTimeNeedsItsDiamondsThenAddsTwentySecondsAndATurnAndItsPanelLeaves()
	{
		// With no diamonds, the button opens the diamond shop over the time panel.
		(IInjectionBinder level, List<string> panels, int[] turns) = BuyExtraTime(diamonds: 0);
		Assert.Equal(new[] { "DIAMOND_SHOP_PANEL_NOCU" }, panels);
		Assert.Equal(0, level.GetInstance<ITimeModel>().getCurrentSeconds());
		Assert.NotNull(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL"));

		// With its nine in the saved game, it buys them and its panel leaves.
		(level, panels, turns) = BuyExtraTime(diamonds: 9);
		ITimeModel timer = level.GetInstance<ITimeModel>();
		Assert.Empty(panels);
		Assert.Equal(20, timer.getCurrentSeconds());
		Assert.Equal(0, GameWorld.Get<IDiamondsModel>().GetBalance());
		Assert.Equal(1, turns[0]);
		PlayerLoop.RunFor(1f);
		Assert.Null(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL"));
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);

		// The play goes on: a number dragged onto the board lands there, the time counts on and no event comes.
		List<GameEventsFlags> events = new List<GameEventsFlags>();
		level.GetInstance<ThisGameEventsHappenedDDDSignal>().AddListener(events.Add);
		LevelT2.Drop(5);
		Assert.Equal(1, level.GetInstance<IMatrixBoxes>().getOccupiedBoxesInMatrix());
		Assert.Empty(events);
		Assert.InRange(timer.getCurrentSeconds(), 1, 19);
	}

	// The map's first plain level with the bin and the glove (the scene's levels have the bin from 16, the glove from 26,
	// whose tutorial leads its first move to the glove), played from a saved game.
	static IInjectionBinder StartLevelWithBinAndGlove(int coins = 0)
	{
		LevelT2.BootAt(27, coins);
		IInjectionBinder level = LevelT2.Start(27).injectionBinder;
		// The bin and the glove slide in beside the gate.
		PlayerLoop.RunFor(1f);
		return level;
	}

	// The time level (6, 30 s) from a saved game with these diamonds, its time run out and its panel's extra-time button
	// tapped: the level, the panels shown and the turns started since.
	static (IInjectionBinder, List<string>, int[]) BuyExtraTime(int diamonds)
	{
		LevelT2.BootAt(6, diamonds: diamonds);
		IInjectionBinder level = LevelT2.Start(6).injectionBinder;
		ITimeModel timer = level.GetInstance<ITimeModel>();
		PlayerLoop.RunFor(31);
		Assert.True(timer.IsTimeOver());
		List<string> panels = new List<string>();
		GameWorld.Get<ShowPanelSignal>().AddListener(panels.Add);
		int[] turns = { 0 };
		level.GetInstance<StartTurnDCDSignal>().AddListener(() => turns[0]++);
		Tap(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/TIME_RUN_OUT_PANEL").GetComponentInChildren<STITBuyButtonView>());
		return (level, panels, turns);
	}
}
