using HedgehogTeam.EasyTouch;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

// Job 7: magic tools in play (usage rules, use on board, quantity decreases), each dragged by the player from the shop bar
// or the gate onto the board's numbers, boxes and sides; the numbers come onto the board by drags from the gate.
public class MagicToolsTests
{
	[Fact]
	public void PaintbrushDiceAndBalloonDraggedFromTheShopBarRecolourRerollAndEraseANumberForOneEachNotAMove()
	{
		IInjectionBinder level = StartLevel(21);
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		IBoosterModel[] models = { GameWorld.Get<IPaintbrushModel>(), GameWorld.Get<IDiceModel>(), GameWorld.Get<IBalloonModel>() };
		int owned = models[0].GetBoosterQuantity();
		NumeModel first = Place("Box1"), second = Place("Box5");
		Place("Box9");
		(GameColors color, int number) brushed = (first.Color, first.Number), rolled = (second.Color, second.Number);
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		int available = moves.getAvailableMoves();

		// Dropped on an empty box, a tool has nothing to work on: it goes back to its place and costs nothing.
		CommonMTBehavior balloon = DragTool(IDMagicTools.BALLOON, "Box2");
		Assert.Same(ShopPlace(IDMagicTools.BALLOON), balloon.transform.parent);
		Assert.Equal(owned, models[2].GetBoosterQuantity());

		DragTool(IDMagicTools.PAINTBRUSH, "Box1");
		DragTool(IDMagicTools.DICE, "Box5");
		DragTool(IDMagicTools.BALLOON, "Box9");
		Assert.NotEqual(brushed.color, numes.getNume(IDBoxes.BOX1).Color);
		Assert.Equal(brushed.number, numes.getNume(IDBoxes.BOX1).Number);
		Assert.Equal(rolled.color, numes.getNume(IDBoxes.BOX5).Color);
		Assert.NotEqual(rolled.number, numes.getNume(IDBoxes.BOX5).Number);
		Assert.True(level.GetInstance<IMatrixBoxes>().isBoxEmpty(2, 2));
		Assert.All(models, used => Assert.Equal(owned - 1, used.GetBoosterQuantity()));
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int saved, "paintbrush"));
		Assert.Equal(owned - 1, saved);
		Assert.Equal(available, moves.getAvailableMoves());
		// The next tool of each kind waits on its place in the bar.
		Assert.NotNull(ShopPlace(IDMagicTools.PAINTBRUSH).GetComponentInChildren<PaintbrushView>());
	}

	[Fact]
	public void SuperToolsBoughtInTheShopBarsBuyPanelsRepaintRerollAndEmptyTheSideTheyAreDraggedOnto()
	{
		IInjectionBinder level = StartLevel(22, coins: 10000);
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		IBoosterModel[] models = { GameWorld.Get<ISuperPaintbrushModel>(), GameWorld.Get<ISuperDiceModel>(), GameWorld.Get<IHotAirBalloonModel>() };
		int panels = PanelStackControllerView.NumOfPanelInScene;
		// A buy panel left by its exit button buys nothing.
		GameWorld.Tap(ShopPlace(IDMagicTools.SUPER_PAINTBRUSH).parent.GetComponent<BaseShopMTCTRLView>().BuyButton);
		PlayerLoop.Run(2);
		GameWorld.Tap("PANELS_SPAWN_STRUCTURE_GP/SUPER_PAINTBRUSH_BUYPANEL_NOCU/ExitButton");
		PlayerLoop.Run(60);
		Assert.Equal(panels, PanelStackControllerView.NumOfPanelInScene);
		Assert.Null(GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/SUPER_PAINTBRUSH_BUYPANEL_NOCU"));
		Assert.Equal(0, models[0].GetBoosterQuantity());
		foreach (IDMagicTools id in new[] { IDMagicTools.SUPER_PAINTBRUSH, IDMagicTools.SUPER_DICE, IDMagicTools.HOT_AIR_BALLOON })
			Buy(id);
		Assert.Equal(panels, PanelStackControllerView.NumOfPanelInScene);
		Assert.All(models, bought => Assert.True(bought.GetBoosterQuantity() > 0));
		int[] owned = System.Array.ConvertAll(models, bought => bought.GetBoosterQuantity());
		Place("Box1");
		Place("Box2");
		Place("Box4");

		DragTool(IDMagicTools.SUPER_PAINTBRUSH, "Box1");
		Assert.Equal(numes.getNume(IDBoxes.BOX1).Color, numes.getNume(IDBoxes.BOX2).Color);
		DragTool(IDMagicTools.SUPER_DICE, "Box2");
		Assert.Equal(numes.getNume(IDBoxes.BOX1).Number, numes.getNume(IDBoxes.BOX2).Number);
		DragTool(IDMagicTools.HOT_AIR_BALLOON, "Box1");
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		Assert.Equal(new[] { true, true, false }, new[] { boxes.isBoxEmpty(0, 0), boxes.isBoxEmpty(0, 1), boxes.isBoxEmpty(1, 0) });
		for (int tool = 0; tool < models.Length; tool++) Assert.Equal(owned[tool] - 1, models[tool].GetBoosterQuantity());
	}

	[Fact]
	public void BoomerangEmptiesAColumnAndTheClawAndSwapperLetTheHeldNumberBeDraggedToMoveOrSwapIt()
	{
		IInjectionBinder level = StartLevel(23);
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		IBoosterModel[] models = { GameWorld.Get<IBoomerangModel>(), GameWorld.Get<IClawModel>(), GameWorld.Get<ISwapperModel>() };
		int owned = models[0].GetBoosterQuantity();
		NumeModel held = Place("Box1"), other = Place("Box5");
		Place("Box4");
		Place("Box7");
		int available = level.GetInstance<IMovesCounterModel>().getAvailableMoves();

		DragTool(IDMagicTools.BOOMERANG, "Box4");
		Assert.Equal(new[] { true, false, true }, new[] { boxes.isBoxEmpty(0, 0), boxes.isBoxEmpty(1, 1), boxes.isBoxEmpty(2, 0) });
		held = Place("Box1");

		// The claw holds the number of Box1; dragged over the empty Box3, it moves there.
		DragTool(IDMagicTools.CLAW, "Box1");
		DragNumber("Box1", "Box3");
		Assert.True(boxes.isBoxEmpty(0, 0));
		Assert.Same(held, numes.getNume(IDBoxes.BOX3));

		// The swapper holds the number of Box3; dragged over Box5, the two numbers change places.
		DragTool(IDMagicTools.SWAPPER, "Box3");
		DragNumber("Box3", "Box5");
		Assert.Equal((held.Color, held.Number), (numes.getNume(IDBoxes.BOX5).Color, numes.getNume(IDBoxes.BOX5).Number));
		Assert.Equal((other.Color, other.Number), (numes.getNume(IDBoxes.BOX3).Color, numes.getNume(IDBoxes.BOX3).Number));

		Assert.All(models, used => Assert.Equal(owned - 1, used.GetBoosterQuantity()));
		Assert.Equal(available - 1, level.GetInstance<IMovesCounterModel>().getAvailableMoves());
	}

	[Fact]
	public void FreezeOneNumberFromTheGateFreezesItsBoxForThreeMovesWhereTheShopBarsPaintbrushGoesBackCostingNothing()
	{
		IInjectionBinder level = StartLevel(24);
		IMatrixFreeze freeze = level.GetInstance<IMatrixFreeze>();
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		NumeModel frozen = Place("Box5");
		GameColors color = frozen.Color;
		int available = moves.getAvailableMoves(), owned = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();

		// The gate's second element is the freeze: dragged onto Box5 it freezes the box for three moves, this one the first, and its clip throws it away.
		CommonMTBehavior tool = DragGateTool("Box5");
		Assert.True(freeze.isBoxFreezed(IDBoxes.BOX5));
		Assert.Equal(available - 1, moves.getAvailableMoves());
		Assert.False(tool.gameObject.activeSelf);

		CommonMTBehavior brush = DragTool(IDMagicTools.PAINTBRUSH, "Box5");
		Assert.Same(ShopPlace(IDMagicTools.PAINTBRUSH), brush.transform.parent);
		Assert.Equal(color, frozen.Color);
		Assert.Equal(owned, GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity());

		// The freeze melts with the moves that follow: a number, then the gate's next freeze dragged onto Box9.
		Place("Box1");
		Assert.True(freeze.isBoxFreezed(IDBoxes.BOX5));
		DragGateTool("Box9");
		Assert.Equal(new[] { IDBoxes.BOX9 }, freeze.GetFreezedBoxes());
	}

	[Fact]
	public void FreezeSideFromTheGateFreezesItsSideForTheMoveItIsUsedInAndThePaintbrushAndDiceRecolourAndRerollTheGatesNumber()
	{
		IInjectionBinder level = StartLevel(29);
		IMatrixFreeze freeze = level.GetInstance<IMatrixFreeze>();
		IGateModel gate = level.GetInstance<IGateModel>();
		int owned = GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity();
		Place("Box1");

		System.Collections.Generic.List<(IDBoxes, int)> heard = new System.Collections.Generic.List<(IDBoxes, int)>();
		level.GetInstance<BoxFreezedDCDSignal>().AddListener((box, left) => heard.Add((box, left)));
		System.Collections.Generic.List<string> sounds = new System.Collections.Generic.List<string>();
		level.GetInstance<PlaySoundFxDDDSignal>().AddListener(sounds.Add);
		int available = level.GetInstance<IMovesCounterModel>().getAvailableMoves();

		// Dragged onto Box2, the freeze freezes side 1 for the move it is used in: its boxes show no move left, and melt, with one sound.
		CommonMTBehavior tool = DragGateTool("Box2");
		Assert.Equal(new[] { (IDBoxes.BOX1, 0), (IDBoxes.BOX2, 0), (IDBoxes.BOX3, 0) }, heard);
		Assert.Empty(freeze.GetFreezedBoxes());
		Assert.Single(sounds, "UnfreezeSide");
		Assert.Equal(available - 1, level.GetInstance<IMovesCounterModel>().getAvailableMoves());
		Assert.False(tool.gameObject.activeSelf);

		// The paintbrush and dice of the shop bar dragged onto the gate's next number.
		(GameColors color, int number) was = (gate.getNume().Color, gate.getNume().Number);
		DragTool(IDMagicTools.PAINTBRUSH, GameObject.FindWithTag("Gate").transform.position);
		Assert.NotEqual(was.color, gate.getNume().Color);
		Assert.Equal(was.number, gate.getNume().Number);
		was = (gate.getNume().Color, gate.getNume().Number);
		DragTool(IDMagicTools.DICE, GameObject.FindWithTag("Gate").transform.position);
		Assert.Equal(was.color, gate.getNume().Color);
		Assert.NotEqual(was.number, gate.getNume().Number);
		Assert.Equal(new[] { owned - 1, owned - 1 }, new[] { GameWorld.Get<IPaintbrushModel>().GetBoosterQuantity(), GameWorld.Get<IDiceModel>().GetBoosterQuantity() });
	}

	[Fact]
	public void TheGatesSwapperGoesBackFromAnEmptyBoxForNoMoveAndIsTakenFromTheGateWhenTheBoardNoLongerHasTwoNumbersForIt()
	{
		IInjectionBinder level = StartLevel(28);
		IGateModel gate = level.GetInstance<IGateModel>();
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		Place("Box1");
		Place("Box4");
		Assert.Equal(IDMagicTools.SWAPPER, gate.getMt());
		int available = moves.getAvailableMoves();

		CommonMTBehavior swapper = DragGateTool("Box3");
		Assert.Same(GameObject.FindWithTag("Gate"), swapper.transform.parent.parent.gameObject);
		Assert.Equal(IDMagicTools.SWAPPER, gate.getMt());
		Assert.Equal(available, moves.getAvailableMoves());

		// The shop bar's balloon erases Box4: with one number left the swapper can't be used, and the gate gives a number.
		DragTool(IDMagicTools.BALLOON, "Box4");
		Assert.True(gate.isThereNume());
		Assert.False(swapper.gameObject.activeSelf);
		Assert.Equal(available, moves.getAvailableMoves());
	}

	// ---- helpers: the level as the map starts it, the player's drags ----

	// A level of the map whose data sets its shop bar's tools (21–24, 28, 29; 24, 28 and 29 give a tool of theirs as the
	// gate's second element and every second after), from a saved game with these coins.
	static IInjectionBinder StartLevel(int number, int coins = 0)
	{
		LevelT2.BootAt(number, coins);
		return LevelT2.Start(number).injectionBinder;
	}

	// The gate's number dragged onto an empty box; the number put there.
	internal static NumeModel Place(string box)
	{
		return Place(GameObject.Find(box).transform.position);
	}

	// The gate's number dragged onto that place.
	internal static NumeModel Place(Vector2 onto)
	{
		NumeModel number = GameWorld.Get<IGateModel>("LevelBootRootGO").getNume();
		LevelT2.Drop(onto, 120);
		return number;
	}

	// The shop bar's place of a tool, where a shopped one waits to be dragged.
	internal static Transform ShopPlace(IDMagicTools id)
	{
		return System.Array.Find(GameObject.Find("UiInfShopBarGO").GetComponentsInChildren<BaseShopMTCTRLView>(), bar => bar.IdMagicTool == id).MT_PH;
	}

	// The tool waiting in the shop bar dragged onto the place of that name.
	internal static CommonMTBehavior DragTool(IDMagicTools id, string onto)
	{
		return DragTool(id, GameObject.Find(onto).transform.position);
	}

	static CommonMTBehavior DragTool(IDMagicTools id, Vector2 onto)
	{
		return DragTool(ShopPlace(id).GetComponentInChildren<CommonMTBehavior>(), onto);
	}

	// The tool waiting in the gate dragged onto the box of that name.
	static CommonMTBehavior DragGateTool(string onto)
	{
		CommonMTBehavior tool = GameObject.FindWithTag("Gate").GetComponentInChildren<CommonMTBehavior>();
		LevelT2.Drop(GameObject.Find(onto).transform.position, 120);
		return tool;
	}

	static CommonMTBehavior DragTool(CommonMTBehavior tool, Vector2 onto)
	{
		Drag(tool.transform.position, onto);
		return tool;
	}

	// The number of a box dragged onto another.
	static void DragNumber(string from, string onto)
	{
		Drag(GameObject.Find(from).GetComponentInChildren<FullNumeView>().transform.position, onto);
	}

	internal static void Drag(Vector2 from, string onto)
	{
		Drag(from, GameObject.Find(onto).transform.position);
	}

	static void Drag(Vector2 from, Vector2 onto)
	{
		EasyTouch.Drag(from, onto);
		PlayerLoop.Run(120);
	}

	// The tool's buy button in the bar (shown at zero) tapped, and its buy panel's first pack bought with coins.
	static void Buy(IDMagicTools id)
	{
		ShopPlace(id).parent.GetComponent<BaseShopMTCTRLView>().BuyButton.GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(2);
		GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/" + id + "_BUYPANEL_NOCU").GetComponentInChildren<STITBuyButtonView>().GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
		PlayerLoop.Run(60);
	}
}
