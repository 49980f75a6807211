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
		IInjectionBinder level = StartLevel(21, IDMagicTools.PAINTBRUSH, IDMagicTools.DICE, IDMagicTools.BALLOON);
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
		IInjectionBinder level = StartLevel(22, IDMagicTools.SUPER_PAINTBRUSH, IDMagicTools.SUPER_DICE, IDMagicTools.HOT_AIR_BALLOON);
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		IBoosterModel[] models = { GameWorld.Get<ISuperPaintbrushModel>(), GameWorld.Get<ISuperDiceModel>(), GameWorld.Get<IHotAirBalloonModel>() };
		int panels = PanelStackControllerView.NumOfPanelInScene;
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
		IInjectionBinder level = StartLevel(23, IDMagicTools.BOOMERANG, IDMagicTools.CLAW, IDMagicTools.SWAPPER);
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

	// ---- helpers: the level as the map starts it, the player's drags ----

	// A level of the map started with these tools in its shop bar (the scene's levels draw their bar's tools at random).
	internal static IInjectionBinder StartLevel(int number, params IDMagicTools[] bar)
	{
		GameWorld.Boot();
		if (bar.Length > 0)
		{
			LevelSettingsFacultativeEditorSetter data = GameWorld.LevelSettings(number).GetComponent<LevelSettingsFacultativeEditorSetter>();
			data.OVR_UiInfBooster = true;
			data.Boosters = bar;
		}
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
		Drag(GameObject.FindWithTag("Gate").GetComponentInChildren<FullNumeView>().transform.position, onto);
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
		CommonMTBehavior tool = ShopPlace(id).GetComponentInChildren<CommonMTBehavior>();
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

	// The tool's buy button in the bar (shown at zero) tapped, and its buy panel's first pack bought with the coins it costs.
	static void Buy(IDMagicTools id)
	{
		ShopPlace(id).parent.GetComponent<BaseShopMTCTRLView>().BuyButton.onTap();
		PlayerLoop.Run(2);
		STITBuyButtonView buy = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/" + id + "_BUYPANEL_NOCU").GetComponentInChildren<STITBuyButtonView>();
		GameWorld.Get<ICoinsModel>().Deposit(int.Parse(buy.GetComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText.text));
		buy.onTap();
		PlayerLoop.Run(60);
	}
}
