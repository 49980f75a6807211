using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

// Job 7: magic tools in play (usage rules, use on board, quantity decreases).
public class MagicToolsTests
{
	const string LEVEL = "LevelBootRootGO";

	[Fact]
	public void ShoppedPaintbrushDroppedOnABoxRecoloursTheNumeAndCostsOneSavedBrushNotAMove()
	{
		IInjectionBinder level = StartLevel();
		IPaintbrushModel brushes = GameWorld.Get<IPaintbrushModel>();
		int before = brushes.GetBoosterQuantity();
		int available = level.GetInstance<IMovesCounterModel>().getAvailableMoves();
		GameObject box = PutNume(level, "Box5", GameColors.RED, 3);

		CommonMTBehavior brush = Spawn(IDMagicTools.PAINTBRUSH, shopped: true);
		Drop(level, brush, box);
		PlayerLoop.Run(60);

		NumeModel nume = level.GetInstance<IMatrixNumes>().getNume(IDBoxes.BOX5);
		Assert.NotEqual(GameColors.RED, nume.Color);
		Assert.Equal(3, nume.Number);
		Assert.Equal(before - 1, brushes.GetBoosterQuantity());
		Assert.True(ObreMex.Persistence.DeepSaver.Load(out int saved, "paintbrush"));
		Assert.Equal(before - 1, saved);
		Assert.Equal(available, level.GetInstance<IMovesCounterModel>().getAvailableMoves());
	}

	[Fact]
	public void ToolDroppedOnAnEmptyOrFrozenBoxGoesBackAndCostsNothing()
	{
		IInjectionBinder level = StartLevel();
		IPaintbrushModel brushes = GameWorld.Get<IPaintbrushModel>();
		int before = brushes.GetBoosterQuantity();
		GameObject empty = GameObject.Find("Box1");
		GameObject frozen = PutNume(level, "Box9", GameColors.RED, 2);
		level.GetInstance<IMatrixFreeze>().freezeBox(2, 2, 3);

		CommonMTBehavior brush = Spawn(IDMagicTools.PAINTBRUSH, shopped: true);
		Drop(level, brush, empty);
		Drop(level, brush, frozen);
		PlayerLoop.Run(30);

		Assert.True(level.GetInstance<IMatrixBoxes>().isBoxEmpty(0, 0));
		Assert.Equal(GameColors.RED, level.GetInstance<IMatrixNumes>().getNume(2, 2).Color);
		Assert.Equal(before, brushes.GetBoosterQuantity());
		Assert.Same(brush.transform.parent, brush.movingMtTo.StartingGO.transform);
	}

	[Fact]
	public void UsageRulesFollowTheNumesAndFreezesOnTheBoard()
	{
		IInjectionBinder level = StartLevel();
		IMTUsageRulesBijector rules = level.GetInstance<IMTUsageRulesBijector>();
		IDMagicTools[] tools = { IDMagicTools.PAINTBRUSH, IDMagicTools.DICE, IDMagicTools.SUPER_PAINTBRUSH, IDMagicTools.SUPER_DICE,
			IDMagicTools.BALLOON, IDMagicTools.HOT_AIR_BALLOON, IDMagicTools.BOOMERANG, IDMagicTools.CLAW, IDMagicTools.SWAPPER };
		foreach (IDMagicTools id in tools) Assert.False(rules.GetUsageRule(id).IsUsable(), id + " on an empty board");
		Assert.True(rules.GetUsageRule(IDMagicTools.FREEZE_ONE_NUME).IsUsable());
		Assert.True(rules.GetUsageRule(IDMagicTools.FREEZE_SIDE).IsUsable());

		PutNume(level, "Box1", GameColors.BLUE, 1);
		Assert.True(rules.GetUsageRule(IDMagicTools.PAINTBRUSH).IsUsable());
		Assert.True(rules.GetUsageRule(IDMagicTools.CLAW).IsUsable());
		Assert.False(rules.GetUsageRule(IDMagicTools.SWAPPER).IsUsable());
		PutNume(level, "Box2", GameColors.RED, 2);
		Assert.True(rules.GetUsageRule(IDMagicTools.SWAPPER).IsUsable());

		level.GetInstance<IMatrixFreeze>().freezeBox(0, 0, 3);
		Assert.False(rules.GetUsageRule(IDMagicTools.SWAPPER).IsUsable());
		level.GetInstance<IMatrixFreeze>().freezeBox(0, 1, 3);
		Assert.False(rules.GetUsageRule(IDMagicTools.PAINTBRUSH).IsUsable());
	}

	[Fact]
	public void FreezeToolsFromTheGateFreezeABoxOrASideAndCostAMove()
	{
		IInjectionBinder level = StartLevel();
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		int available = moves.getAvailableMoves();
		GameObject box = PutNume(level, "Box5", GameColors.GREEN, 4);

		Drop(level, Spawn(IDMagicTools.FREEZE_ONE_NUME, shopped: false), box);
		Assert.True(level.GetInstance<IMatrixFreeze>().isBoxFreezed(IDBoxes.BOX5));
		Assert.Equal(available - 1, moves.getAvailableMoves());

		// A side is frozen for the one move that uses it: the boxes of the side hear their freeze.
		System.Collections.Generic.List<IDBoxes> frozen = new System.Collections.Generic.List<IDBoxes>();
		level.GetInstance<BoxFreezedDCDSignal>().AddListener((id, left) => frozen.Add(id));
		GameObject sideBox = Child(Child(LevelRoot(), "Side1"), "Box2");
		sideBox.tag = "Box";
		Drop(level, Spawn(IDMagicTools.FREEZE_SIDE, shopped: false), sideBox);
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		int up = boxes.getMatrixRowFromIDSide(IDSides.UP);
		Assert.Equal(new[] { boxes.getIDBoxFromMatrixCoordinates(up, 0), boxes.getIDBoxFromMatrixCoordinates(up, 1), boxes.getIDBoxFromMatrixCoordinates(up, 2) }, frozen);
		Assert.Equal(available - 2, moves.getAvailableMoves());
	}

	[Fact]
	public void ShoppedBoardToolsRerollEraseOrRepaintTheirBoxSideOrColumnSkippingFrozenBoxesAndCostOneEach()
	{
		IInjectionBinder level = StartLevel();
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		IBoosterModel[] models = { GameWorld.Get<IDiceModel>(), GameWorld.Get<IBalloonModel>(), GameWorld.Get<ISuperPaintbrushModel>(),
			GameWorld.Get<IHotAirBalloonModel>(), GameWorld.Get<IBoomerangModel>(), GameWorld.Get<ISuperDiceModel>() };
		foreach (IBoosterModel bought in models) bought.SetBoosterQuantity(1);

		FillBoard(level);
		NumeModel rolled = numes.getNume(0, 0);
		Use(level, IDMagicTools.DICE, 0, 0);
		Assert.Equal(rolled.Color, numes.getNume(0, 0).Color);
		Assert.NotEqual(rolled.Number, numes.getNume(0, 0).Number);
		Use(level, IDMagicTools.BALLOON, 0, 1);
		Assert.True(boxes.isBoxEmpty(0, 1));

		// Side 1, with its last box frozen: the super paintbrush paints the side in the hit colour, the hot air balloon empties it.
		FillBoard(level);
		level.GetInstance<IMatrixFreeze>().freezeBox(1, 2, 9);
		GameColors frozenColor = numes.getNume(1, 2).Color;
		Use(level, IDMagicTools.SUPER_PAINTBRUSH, 1, 0);
		Assert.Equal(new[] { GameColors.RED, GameColors.RED, frozenColor }, new[] { numes.getNume(1, 0).Color, numes.getNume(1, 1).Color, numes.getNume(1, 2).Color });
		Use(level, IDMagicTools.HOT_AIR_BALLOON, 1, 1);
		Assert.Equal(new[] { true, true, false }, new[] { boxes.isBoxEmpty(1, 0), boxes.isBoxEmpty(1, 1), boxes.isBoxEmpty(1, 2) });

		// Column 2 from side 0: the boomerang empties the column but the frozen box; the super dice gives side 2 the hit number.
		FillBoard(level);
		Use(level, IDMagicTools.BOOMERANG, 0, 2);
		Assert.Equal(new[] { true, false, true }, new[] { boxes.isBoxEmpty(0, 2), boxes.isBoxEmpty(1, 2), boxes.isBoxEmpty(2, 2) });
		Use(level, IDMagicTools.SUPER_DICE, 2, 1);
		Assert.Equal(new[] { 8, 8 }, new[] { numes.getNume(2, 0).Number, numes.getNume(2, 1).Number });

		Assert.All(models, used => Assert.Equal(0, used.GetBoosterQuantity()));
	}

	[Fact]
	public void ClawAndSwapperLetTheHeldNumeBeMovedOrSwappedByTheNumesOwnDropAndCostOneEach()
	{
		IInjectionBinder level = StartLevel();
		IMatrixNumes numes = level.GetInstance<IMatrixNumes>();
		(GameColors, int) At(IDBoxes id) => (numes.getNume(id).Color, numes.getNume(id).Number);
		IMovesCounterModel moves = level.GetInstance<IMovesCounterModel>();
		int available = moves.getAvailableMoves();
		IBoosterModel[] models = { GameWorld.Get<IClawModel>(), GameWorld.Get<ISwapperModel>() };
		foreach (IBoosterModel bought in models) bought.SetBoosterQuantity(1);
		GameObject box1 = PutNume(level, "Box1", GameColors.RED, 1);
		GameObject box2 = PutNume(level, "Box2", GameColors.BLUE, 2);
		GameObject box3 = GameObject.Find("Box3");

		// The claw makes the nume of Box1 draggable; let go over the empty Box3, it moves there.
		Drop(level, Spawn(IDMagicTools.CLAW, shopped: true), box1);
		Release(box1, box3);
		Assert.True(level.GetInstance<IMatrixBoxes>().isBoxEmpty(0, 0));
		Assert.Equal((GameColors.RED, 1), At(IDBoxes.BOX3));

		// The swapper holds the nume of Box3; let go over Box2, the two numes change places.
		Drop(level, Spawn(IDMagicTools.SWAPPER, shopped: true), box3);
		Release(box3, box2);
		Assert.Equal(new[] { (GameColors.BLUE, 2), (GameColors.RED, 1) }, new[] { At(IDBoxes.BOX3), At(IDBoxes.BOX2) });

		Assert.All(models, used => Assert.Equal(0, used.GetBoosterQuantity()));
		Assert.Equal(available, moves.getAvailableMoves());
	}

	[Fact]
	public void GeneratedToolComesIntoTheGateAfterTheMovesAndAnOwnedShopBarToolWaitsOnItsPlace()
	{
		GameWorld.Boot();
		// A tool tried at every move (the map's levels have the nine tools); the paintbrush in the shop bar.
		LevelSettingsMandatoryEditorSetter generator = GameWorld.LevelSettings(2).GetComponent<LevelSettingsMandatoryEditorSetter>();
		generator.OverrideByMovesPars = true;
		generator.metaInf_min = generator.metaInf_max = generator.metaSup_min = generator.metaSup_max = 1;
		LevelSettingsFacultativeEditorSetter bar = GameWorld.LevelSettings(2).GetComponent<LevelSettingsFacultativeEditorSetter>();
		bar.OVR_UiInfBooster = true;
		bar.Boosters = new[] { IDMagicTools.PAINTBRUSH };
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		IInjectionBinder level;
		try
		{
			level = LevelT2.Start(2).injectionBinder;
			GameWorld.Get<IPaintbrushModel>().SetBoosterQuantity(1);
			// The player drops the gate's numes on Box4 and Box5: with two on a side a tool can come, and comes next in the gate.
			foreach (string box in new[] { "Box4", "Box5" })
			{
				PlayerLoop.Run(2);
				FullNumeView nume = GameObject.FindWithTag("Gate").GetComponentInChildren<FullNumeView>();
				nume.closestGOCollided = GameObject.Find(box);
				nume.iCollided.Dispatch();
				PlayerLoop.Run(60);
			}
		}
		finally { System.Console.SetOut(console); }
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.NotNull(GameObject.Find("Box5").GetComponentInChildren<FullNumeView>());
		Assert.Equal(level.GetInstance<IGateModel>().getMt() + "(Clone)", GameObject.FindWithTag("Gate").GetComponentInChildren<CommonMTBehavior>().name);
		Assert.NotNull(GameObject.Find("PAINTBRUSH_ShopCTRL(Clone)").GetComponent<BaseShopMTCTRLView>().MT_PH.GetComponentInChildren<PaintbrushView>());
	}

	[Fact]
	public void PaintbrushAndDiceDroppedOnTheGateRecolourOrRerollTheWaitingNumeForASideAndOtherToolsGoBack()
	{
		IInjectionBinder level = StartLevel();
		IBoosterModel[] models = { GameWorld.Get<IPaintbrushModel>(), GameWorld.Get<IDiceModel>(), GameWorld.Get<IBalloonModel>() };
		foreach (IBoosterModel bought in models) bought.SetBoosterQuantity(1);
		NumeModel waiting = level.GetInstance<IGateModel>().getNume();
		waiting.Color = GameColors.BLUE;
		waiting.Number = 3;
		// Side 0 waits for a third red, side 1 for a third 5.
		PutNume(level, "Box1", GameColors.RED, 1);
		PutNume(level, "Box2", GameColors.RED, 2);
		PutNume(level, "Box4", GameColors.BLUE, 5);
		PutNume(level, "Box5", GameColors.GREEN, 5);
		GameObject gate = GameObject.FindWithTag("Gate");

		Drop(level, Spawn(IDMagicTools.PAINTBRUSH, shopped: true), gate);
		PlayerLoop.Run(60);
		Assert.Equal((GameColors.RED, 3), (level.GetInstance<IGateModel>().getNume().Color, level.GetInstance<IGateModel>().getNume().Number));
		Drop(level, Spawn(IDMagicTools.DICE, shopped: true), gate);
		PlayerLoop.Run(60);
		Assert.Equal((GameColors.RED, 5), (level.GetInstance<IGateModel>().getNume().Color, level.GetInstance<IGateModel>().getNume().Number));
		Assert.Equal(new[] { 0, 0 }, new[] { models[0].GetBoosterQuantity(), models[1].GetBoosterQuantity() });

		CommonMTBehavior balloon = Spawn(IDMagicTools.BALLOON, shopped: true);
		Drop(level, balloon, gate);
		PlayerLoop.Run(30);
		Assert.Equal(1, models[2].GetBoosterQuantity());
		Assert.Same(balloon.transform.parent, balloon.movingMtTo.StartingGO.transform);
	}

	[Fact]
	public void ShopBarToolAtZeroOpensItsBuyPanelWhoseButtonBuysItAndClosesThePanel()
	{
		GameWorld.Boot();
		LevelSettingsFacultativeEditorSetter bar = GameWorld.LevelSettings(1).GetComponent<LevelSettingsFacultativeEditorSetter>();
		bar.OVR_UiInfBooster = true;
		bar.Boosters = new[] { IDMagicTools.HOT_AIR_BALLOON };
		IHotAirBalloonModel balloons = GameWorld.Get<IHotAirBalloonModel>();
		balloons.SetBoosterQuantity(0);
		LevelT2.Start(1);
		int panels = PanelStackControllerView.NumOfPanelInScene;

		GameObject.Find("HOT_AIR_BALLOON_ShopCTRL(Clone)").GetComponent<BaseShopMTCTRLView>().BuyButton.onTap();
		PlayerLoop.Run(2);
		GameObject panel = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/HOT_AIR_BALLOON_BUYPANEL_NOCU");
		Assert.Equal(panels + 1, PanelStackControllerView.NumOfPanelInScene);
		STITBuyButtonView buy = panel.GetComponentInChildren<STITBuyButtonView>();
		int coins = GameWorld.Get<ICoinsModel>().GetBalance();
		int price = int.Parse(buy.GetComponent<BuyButtonVisualTextPriceSetter>().buyButtonPriceText.text);
		GameWorld.Get<ICoinsModel>().Deposit(price);

		buy.onTap();
		PlayerLoop.Run(2);
		Assert.True(balloons.GetBoosterQuantity() > 0);
		Assert.Equal(coins, GameWorld.Get<ICoinsModel>().GetBalance());
		Assert.Equal(panels, PanelStackControllerView.NumOfPanelInScene);
	}

	// ---- helpers: the level as the map starts it ----

	internal static IInjectionBinder StartLevel(System.Action<LevelSettingsFacultativeEditorSetter> facultative = null)
	{
		GameWorld.Boot();
		// The level's data, on the object the settings parser looks up by name: a moves level of red, blue and green numes.
		GameWorld.LevelSettings(1).GetComponent<LevelSettingsMandatoryEditorSetter>().MovesOrSeconds = 10;
		LevelSettingsFacultativeEditorSetter colors = GameWorld.LevelSettings(1).GetComponent<LevelSettingsFacultativeEditorSetter>();
		colors.OVR_DefaultGameColors = true;
		colors.initialColors = new[] { GameColors.RED, GameColors.BLUE, GameColors.GREEN };
		facultative?.Invoke(colors);
		return LevelT2.Start(1).injectionBinder;
	}

	internal static GameObject LevelRoot()
	{
		return GameObject.Find(LEVEL) ?? GameObject.Find(LEVEL + "(Clone)");
	}

	internal static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	// A box of the board holding a nume, in the models and in the scene (spawned there as the board is populated).
	internal static GameObject PutNume(IInjectionBinder level, string boxName, GameColors color, int number)
	{
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		IDBoxes id = GONamesBijector.getIDBoxFromBoxGOName(boxName);
		int row = boxes.getMatrixRowFromIDBox(id), col = boxes.getMatrixColumnFromIDBox(id);
		boxes.fillBox(row, col);
		NumeModel model = new NumeModel(color, number);
		level.GetInstance<IMatrixNumes>().insertNume(model, row, col);
		GameObject box = GameObject.Find(boxName);
		if (box.GetComponentInChildren<FullNumeView>() == null)
			GameObject.Find("FULL_NUME_SPAWNER_GO").GetComponent<FullNumeSpawner>().spawnFullNumeView(model, box.transform, box.transform.position).InitOperationsForAutomaticBoardPopulation();
		return box;
	}

	// The tool as the gate or the shop bar puts it: spawned by the level's spawner onto its placeholder (set as shopped in the bar).
	internal static CommonMTBehavior Spawn(IDMagicTools id, bool shopped)
	{
		Transform mt = GameObject.Find("MT_SPAWNER_GO").GetComponent<MTSpawnerView>().SpawnMagicTool(id, Child(LevelRoot(), "MT_PH").transform);
		CommonMTBehavior behaviour = mt.GetComponent<CommonMTBehavior>();
		if (shopped) behaviour.SetAsShopped();
		PlayerLoop.Run(2);
		return behaviour;
	}

	// What the tool does when released over a box: collects its move and dispatches it to the hubber.
	internal static void Drop(IInjectionBinder level, CommonMTBehavior mt, GameObject box)
	{
		mt.lastGOCollided = box;
		mt.collectMtTOValues();
		level.GetInstance<MTColliderHubberSignal>().Dispatch(mt.movingMtTo);
	}

	// Every box full, no two numes of a side or a column alike: colour by column, number 1..9 by place.
	static void FillBoard(IInjectionBinder level)
	{
		IMatrixBoxes boxes = level.GetInstance<IMatrixBoxes>();
		GameColors[] colors = { GameColors.RED, GameColors.BLUE, GameColors.GREEN };
		for (int row = 0; row < 3; row++)
			for (int col = 0; col < 3; col++)
				PutNume(level, GONamesBijector.getGOBoxNameFromIDBox(boxes.getIDBoxFromMatrixCoordinates(row, col)), colors[col], 1 + row * 3 + col);
	}

	// A shopped tool dropped on the box at (row, col).
	static void Use(IInjectionBinder level, IDMagicTools id, int row, int col)
	{
		string box = GONamesBijector.getGOBoxNameFromIDBox(level.GetInstance<IMatrixBoxes>().getIDBoxFromMatrixCoordinates(row, col));
		Drop(level, Spawn(id, shopped: true), GameObject.Find(box));
	}

	// The player lets go the nume of a box over another box.
	static void Release(GameObject from, GameObject over)
	{
		FullNumeView nume = from.GetComponentInChildren<FullNumeView>();
		nume.closestGOCollided = over;
		nume.iCollided.Dispatch();
		PlayerLoop.Run(30);
	}
}
