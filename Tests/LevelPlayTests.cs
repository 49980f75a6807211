using System;
using System.Collections.Generic;
using System.Linq;
using HedgehogTeam.EasyTouch;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// Job 4: level play (settings parsed, numbers on the board, moves and turns, trips, next element, score, obstacles).
public class LevelPlayTests
{
	[Fact]
	public void LevelChosenOnTheMapIsParsedAndAColourTripScoresClearsTheSideAndTheNextElementComes()
	{
		UserPath.BootAt(3);
		MVCSContext level = null;
		Assert.DoesNotContain("Exception", GameWorld.Log(() => level = LevelT2.Start(3)));
		Assert.Equal(3, LevelT2.Get<ILevelSettings>(level).GetCurrentLevelNumber());
		Assert.Equal(1000, LevelT2.Get<ILevelSettings>(level).GetScoreFor1Star());
		Assert.True(LevelT2.Get<IGameTargets>(level).IsMovesLevel());
		IMovesCounterModel moves = LevelT2.Get<IMovesCounterModel>(level);
		Assert.Equal(20, moves.getAvailableMoves());

		// The intro's start info panel showed the level's target and left on its timeout; the first turn put an element in the gate.
		GameObject panel = GameObject.Find("PANELS_SPAWN_STRUCTURE_GP/START_GAME_INFO_TARGET_PANEL");
		Assert.Equal("1000", panel.GetComponentInChildren<ScoreTargetInPreplaySetter>().transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal(0, PanelStackControllerView.NumOfPanelInScene);
		Assert.False(LevelT2.Get<IGateModel>(level).isGateEmpty());

		// The numbers dropped a side to each colour the gate gives, until three of one colour fill their side: each boxed
		// one scores 20, their colour trip 300 more, and their side is cleared.
		List<GameColors> colours = new List<GameColors>();
		List<NumeModel> dropped = new List<NumeModel>();
		int side = -1;
		while (side < 0)
		{
			NumeModel nume = LevelT2.Get<IGateModel>(level).getNume();
			if (!colours.Contains(nume.Color)) colours.Add(nume.Color);
			dropped.Add(nume);
			int count = dropped.Count(other => other.Color == nume.Color);
			LevelT2.Drop(colours.IndexOf(nume.Color) * 3 + count);
			if (count == 3) side = colours.IndexOf(nume.Color);
		}
		Assert.Equal(20 - dropped.Count, moves.getAvailableMoves());
		Assert.Equal(dropped.Count * 20 + 300, LevelT2.Get<IScoreCounter>(level).getCurrentScore());
		Assert.Equal(dropped.Count - 3, LevelT2.Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix());
		Assert.Null(GameObject.Find("Side" + (side + 1)).GetComponentInChildren<FullNumeView>());
		Assert.False(LevelT2.Get<IGateModel>(level).isGateEmpty());
	}

	[Fact]
	public void TheGatesNumberDraggedOntoAnEmptyBoxIsBoxedThereAndCostsAMove()
	{
		UserPath.BootAt(14);
		MVCSContext level = LevelT2.Start(14);
		NumeModel number = LevelT2.Get<IGateModel>(level).getNume();

		LevelT2.Drop(5);
		Assert.Equal(1, LevelT2.Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix());
		Assert.True(LevelT2.Get<IMatrixBoxes>(level).isBoxFull(new MatrixCoordinates(1, 1)));
		Assert.Same(number, LevelT2.Get<IMatrixNumes>(level).getNume(IDBoxes.BOX5));
		Assert.Equal(19, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
		Assert.NotNull(GameObject.Find("Box5").GetComponentInChildren<FullNumeView>());

		// Dropped on a taken box, the next number goes back to the gate and costs nothing.
		NumeModel next = LevelT2.Get<IGateModel>(level).getNume();
		LevelT2.Drop(5);
		Assert.Same(next, LevelT2.Get<IGateModel>(level).getNume());
		Assert.Equal(19, LevelT2.Get<IMovesCounterModel>(level).getAvailableMoves());
	}

	[Fact]
	public void TimeLevelIsParsedAsTimeAndItsSettingsRefuseAMovesRequest()
	{
		// Level 6, the map's time level (30 s).
		UserPath.BootAt(6);
		MVCSContext level = LevelT2.Start(6);
		Assert.True(LevelT2.Get<IGameTargets>(level).IsTimeLevel());
		Assert.False(LevelT2.Get<IGameTargets>(level).IsMovesLevel());
		Assert.Equal(30, LevelT2.Get<ITimeModel>(level).GetInitialSecondsAmount());
		Assert.Throws<ParseException>(() => LevelSettingsDataBanker.GetMoves(6));
	}

	// The map's levels of one kind each, started from their pins: what their data sets up is in play.
	[Theory]
	[InlineData(12)] [InlineData(15)] [InlineData(18)] [InlineData(19)] [InlineData(30)] [InlineData(31)] [InlineData(32)] [InlineData(33)] [InlineData(34)]
	public void ALevelsDataSetsUpItsTargetsBoardCharactersAndBars(int number)
	{
		UserPath.BootAt(number);
		MVCSContext level = LevelT2.Start(number);
		GameObject targets = GameObject.Find("TargetInGPManagerGO");
		IBossLifeModel life = LevelT2.Get<IBossLifeModel>(level);
		List<BossAttackParam> attacks = new List<BossAttackParam>();
		LevelT2.Get<BossAttackInGraphicNowDDDSignal>(level).AddListener(attacks.AddRange);
		switch (number)
		{
			case 12: Assert.NotNull(targets.GetComponentInChildren<ReachAtLeastThisNumberView>()); break;
			case 15: Assert.NotNull(targets.GetComponentInChildren<TripExactlyThisNumberView>()); Assert.NotNull(targets.GetComponentInChildren<TripAtLeastThisNumberView>()); break;
			case 18:
				// The board starts with its two 11s; the clear-board target shows.
				Assert.Equal((GameColors.VIOLET, 11), (LevelT2.Get<IMatrixNumes>(level).getNume(IDBoxes.BOX8).Color, LevelT2.Get<IMatrixNumes>(level).getNume(IDBoxes.BOX8).Number));
				Assert.Equal(2, LevelT2.Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix());
				Assert.NotNull(targets.GetComponentInChildren<ClearBoardTargetView>());
				break;
			case 19:
				Assert.Equal((2, GameColors.YELLOW), (LevelT2.Get<IMatrixMultiplier>(level).getMultiplierFactor(IDSides.UP), LevelT2.Get<IMatrixMultiplier>(level).getMultiplierColor(0)));
				Assert.NotNull(targets.GetComponentInChildren<MultiplierStateTargetView>());
				break;
			case 30:
				// The green number in its cage, whose life trips take.
				Assert.NotNull(GameObject.Find("CharacterPutterGO").GetComponentInChildren<BossCageView>().transform.Find("GreenNumeInCage(Clone)"));
				Assert.NotNull(targets.GetComponentInChildren<SaveElementTargetInGpView>());
				for (int move = 0; move < 20 && life.getCurrentBossLifeValue() == 1000; move++) LevelT2.Play(level, 0, 1);
				Assert.True(life.getCurrentBossLifeValue() < 1000);
				break;
			case 31:
				// Mr Been's armour: the yellow numbers of a trip and the 1s hurt him not. Trips wait for three numbers on the board
				// (tripping from none, these draws make three red 2s, a colour and a number trip, kill him before a yellow 2 trips).
				List<AttackToBossInfo> hits = new List<AttackToBossInfo>();
				LevelT2.Get<ExecuteAttackToBossAnimationDDDSignal>(level).AddListener(hits.AddRange);
				Predicate<AttackToBossInfo> armoured = hit => hit.NumeColor == GameColors.YELLOW && hit.NumeNumber > 1;
				for (int move = 0; move < 20 && !(hits.Exists(armoured) && hits.Exists(hit => hit.Damage > 0)); move++) LevelT2.Play(level, 3, 1);
				Assert.Contains(hits, armoured);
				Assert.Contains(hits, hit => hit.Damage > 0);
				Assert.All(hits, hit => Assert.Equal(hit.NumeColor == GameColors.YELLOW || hit.NumeNumber <= 1, hit.Damage == 0));
				break;
			case 32:
				// The foxy boss jumps in on his turns (every fifth move) and throws his power, with no life to take. Five boxed numbers
				// make the level's 100 points: the first goes into the bin (once slid in beside the gate), and no trips are made.
				PlayerLoop.RunFor(1f);
				MagicToolsTests.Place(GameObject.Find("CESTINO_CONTAINER_PH/CestinoGO").GetComponent<CestinoManagerView>().UsableElement.transform.position);
				LevelT2.Play(level, 10, 6);
				Assert.NotEmpty(attacks);
				Assert.All(attacks, attack => Assert.Equal(IDMagicTools.FREEZE_ONE_NUME, attack.Power));
				break;
			case 33: Assert.All(new[] { "BordoWithBars", "ColorEnergyBar", "NumberEnergyBar" }, bar => Assert.True(GameObject.Find("EnergyBarsGO").transform.Find(bar).gameObject.activeSelf)); break;
			case 34:
				// The gate gives numbers 1–3 in two of the level's four colours.
				List<NumeModel> numbers = new List<NumeModel>();
				for (int move = 0; move < 8; move++) { if (LevelT2.Get<IGateModel>(level).isThereNume()) numbers.Add(LevelT2.Get<IGateModel>(level).getNume()); LevelT2.Play(level, 0, 1); }
				Assert.All(numbers, nume => Assert.InRange(nume.Number, 1, 3));
				Assert.Equal(2, numbers.Select(nume => nume.Color).Distinct().Count());
				break;
		}
	}

	// Two walls opened by one animation's end, the first one's callback ending an animation too: each wall opens once,
	// and a wall put up again under the same id in that callback waits for its own animation.
	[Fact]
	public void WallsOpenedTogetherRunEachCallbackOnceThoughTheFirstEndsAnAnimation()
	{
		GameWorld.Boot();
		int opened = 0, reopened = 0;
		Waller.AnimationStarted(IDAnimations.A3_2_UNFREEZE_ANIM);
		Waller.WaitForWall(IDAnimationWalls.W5_OBSTACOLATOR_ANIMS, () => Waller.AnimationEnded(IDAnimations.A18_CHAR_ENTER_IN_SCENE));
		Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, () => opened++);
		Waller.AnimationEnded(IDAnimations.A3_2_UNFREEZE_ANIM);
		Assert.Equal(1, opened);

		Waller.AnimationStarted(IDAnimations.A3_2_UNFREEZE_ANIM);
		Waller.WaitForWall(IDAnimationWalls.W5_OBSTACOLATOR_ANIMS, () => Waller.AnimationEnded(IDAnimations.A18_CHAR_ENTER_IN_SCENE));
		Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, () =>
		{
			Waller.AnimationStarted(IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM);
			Waller.WaitForWall(IDAnimationWalls.W7_WALL4_JUMP_ANIM, () => reopened++);
		});
		Waller.AnimationEnded(IDAnimations.A3_2_UNFREEZE_ANIM);
		Assert.Equal(0, reopened);
		Waller.AnimationEnded(IDAnimations.A7_COMPARIZIONE_NUME_IN_GATE_ANTIANIM);
		Assert.Equal(1, reopened);
	}
}

// Shared by the level tests (jobs 4–6): a level started from the map and played by drags.
internal static class LevelT2
{
	// The level played as its user plays it: the pin on the map (the main screen's play first, which on a first launch
	// plays level 1 itself; a later level is open in the saved game the test booted from), the pre-play
	// panel's Play, then the intro runs (start info panel
	// in, out on its timeout) until the first turn has started.
	public static MVCSContext Start(int level)
	{
		IGameFlowModel flow = GameWorld.Get<IGameFlowModel>();
		// A first launch plays level 1 straight from the main screen's play.
		if (flow.CurrentScene != SceneType.SERPE)
		{
			GameWorld.TapPlay();
			for (int frame = 0; frame < 300 && flow.CurrentScene != SceneType.SERPE && flow.CurrentScene != SceneType.S3_LEVEL_SCENE; frame++) PlayerLoop.Step();
		}
		if (flow.CurrentScene == SceneType.SERPE)
		{
			PlayerLoop.RunFor(1f);
			GameObject.Find("Pallino" + level).GetComponent<PallinoButtonView>().OnPointerClick(null);
			PlayerLoop.Run(2);
			GameObject.Find("PREPLAY_PANEL_NOCU").transform.Find("PlayButton").GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
			for (int frame = 0; frame < 60 && flow.CurrentScene != SceneType.S3_LEVEL_SCENE; frame++) PlayerLoop.Step();
		}
		for (int frame = 0; frame < 60 && GameObject.Find("LevelBootRootGO(Clone)") == null; frame++) PlayerLoop.Step();
		MVCSContext context = GameWorld.Context("LevelBootRootGO");
		bool started = false;
		Get<LevelStartedDDDSignal>(context).AddOnce(() => started = true);
		for (int frame = 0; !started && frame < 300; frame++) PlayerLoop.Step();
		return context;
	}

	// A saved game at that level (UserPath.BootAt) whose wallet also holds these, each stored by its model's own saving
	// code before the boot.
	public static void BootAt(int level, int coins = 0, int diamonds = 0)
	{
		UserPath.BootAt(level);
		GameWorld.Get<ICoinsModel>().Deposit(coins);
		GameWorld.Get<IDiamondsModel>().Deposit(diamonds);
		foreach (ITrippySerializable model in new ITrippySerializable[] { GameWorld.Get<ICoinsModel>(), GameWorld.Get<IDiamondsModel>() })
			model.StoreChanges();
		GameWorld.Boot(keepData: true);
	}

	public static T Get<T>(MVCSContext level)
	{
		return level.injectionBinder.GetInstance<T>();
	}

	// The gate's number (or magic tool) dragged by the finger onto a box (1-9), and the move played out.
	public static void Drop(int box, int frames = 60)
	{
		Drop(GameObject.Find("Box" + box).transform.position, frames);
	}

	// The gate's element dragged onto what is under the finger at a place.
	public static void Drop(Vector2 at, int frames = 60)
	{
		GameObject gateGO = GameObject.FindWithTag("Gate");
		Vector2 gate = ((Component)gateGO.GetComponentInChildren<FullNumeView>() ?? gateGO.GetComponentInChildren<CommonMTBehavior>()).transform.position;
		EasyTouch.Drag(gate, at);
		PlayerLoop.Run(frames);
	}

	// Where the gate's element goes, read off the board as the player sees it (side s holds boxes 3s+1..3s+3; a frozen box takes nothing). A number
	// to trip: the free box of the side where it joins most numbers of its colour or its number (two make a trip); else
	// one where it trips nothing, among numbers it matches least. A magic tool: an unfrozen number of the side whose numbers match least
	// (the paintbrush: one its colouring matches to its side).
	public static int Aim(MVCSContext level, bool trip)
	{
		IGateModel gate = Get<IGateModel>(level);
		NumeModel nume = gate.getNume();
		IMatrixNumes numes = Get<IMatrixNumes>(level);
		IMatrixBoxes boxes = Get<IMatrixBoxes>(level);
		// The paintbrush paints a number the colour most of its side has: it goes onto the number with most side-mates of
		// one other colour.
		if (!gate.isThereNume() && gate.getMt() == IDMagicTools.PAINTBRUSH)
		{
			Func<int, int> mates = box =>
			{
				int side = (box - 1) / 3, at = (box - 1) % 3;
				if (boxes.isBoxEmpty(side, at) || Get<IMatrixFreeze>(level).isBoxFreezed((IDBoxes)box)) return -1;
				return new[] { 0, 1, 2 }.Where(other => other != at && !boxes.isBoxEmpty(side, other)).Select(other => numes.getNume(side, other).Color)
					.Where(colour => colour != numes.getNume(side, at).Color).GroupBy(colour => colour).Select(same => same.Count()).DefaultIfEmpty(0).Max();
			};
			int brushed = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }.OrderByDescending(mates).First();
			if (mates(brushed) >= 0) return brushed;
		}
		int best = 0, bestRank = int.MinValue;
		for (int side = 0; side < 3; side++)
		{
			int free = -1, taken = -1, filled = 0;
			bool colour = true, number = true;
			for (int box = 0; box < 3; box++)
			{
				bool frozen = Get<IMatrixFreeze>(level).isBoxFreezed((IDBoxes)(side * 3 + box + 1));
				if (boxes.isBoxEmpty(side, box)) { if (free < 0 && !frozen) free = box; continue; }
				NumeModel there = numes.getNume(side, box);
				if (!frozen) taken = box;
				filled++;
				if (nume == null) nume = there;
				colour &= there.Color == nume.Color;
				number &= there.Number == nume.Number;
			}
			int kin = colour || number ? filled : -filled;
			int rank, at;
			if (!gate.isThereNume()) (rank, at) = (-kin * 10 + filled, taken);
			else (rank, at) = (trip ? kin : kin == 2 ? -10 : filled - kin, free);
			if (at >= 0 && rank > bestRank) (bestRank, best) = (rank, side * 3 + at + 1);
			if (!gate.isThereNume()) nume = null;
		}
		return best;
	}

	// Numbers played by a plan (the side a number goes to): the gate's number onto a free box of its side, a magic tool
	// onto a number astray from its side (0: nowhere to go).
	static int ByPlan(MVCSContext level, Func<NumeModel, int> plan)
	{
		IGateModel gate = Get<IGateModel>(level);
		IMatrixBoxes boxes = Get<IMatrixBoxes>(level);
		return Array.Find(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, box =>
		{
			int side = (box - 1) / 3, at = (box - 1) % 3;
			if (Get<IMatrixFreeze>(level).isBoxFreezed((IDBoxes)box)) return false;
			if (gate.isThereNume()) return boxes.isBoxEmpty(side, at) && plan(gate.getNume()) == side;
			return !boxes.isBoxEmpty(side, at) && plan(Get<IMatrixNumes>(level).getNume(side, at)) != side;
		});
	}

	// The plans: each number to the side its number keeps (its remainder by 3: numbers dealt one after another each to
	// their own side, which trips them), or each colour to its own side (red up, yellow left, blue or violet right).
	public static readonly Func<NumeModel, int> ByNumber = nume => nume.Number % 3, ByColour = nume => ((int)nume.Color + 2) % 3;

	// Moves played by drags until the level's decision at the end of a turn (or the moves given are made, or the level
	// had already ended), each where Aim puts it: out for trips once the board holds tripFrom numbers (0: always, to win;
	// 10: never, to fill the board); or by a plan, where it has a place. No drag falls in the wait after the decision: the
	// engine runs on until the game has taken it (its wall, then CurrentGameEvent set).
	public static void Play(MVCSContext level, int tripFrom, int moves = 30, Func<NumeModel, int> plan = null)
	{
		ICurrentLevelInfoModel info = Get<ICurrentLevelInfoModel>(level);
		bool decided = false;
		Action<GameEventsFlags> decision = _ => decided = true;
		Get<ThisGameEventsHappenedDDDSignal>(level).AddListener(decision);
		for (int move = 0; move < moves && !decided && info.CurrentGameEvent == GameEventsFlags.NO_EVENT_HAPPENED; move++)
		{
			// A boss's turn plays out first.
			for (int frame = 0; frame < 1000 && (Get<IGateModel>(level).isGateEmpty() || Get<ICurrentTurnInfoModel>(level).CurrentPlayer != IDTurner.PLAYER); frame++) PlayerLoop.Step();
			IGateModel gate = Get<IGateModel>(level);
			bool holds = !gate.isThereNume() && (gate.getMt() == IDMagicTools.CLAW || gate.getMt() == IDMagicTools.SWAPPER);
			int planned = plan == null ? 0 : ByPlan(level, plan);
			int box = planned > 0 ? planned : Aim(level, Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix() >= tripFrom);
			int own = plan != null && holds && box > 0 ? plan(Get<IMatrixNumes>(level).getNume((box - 1) / 3, (box - 1) % 3)) : -1;
			Drop(box);
			// The claw and the swapper hold the number they were dropped on: it is dragged on, onto the first free box or other
			// number (by a plan: of its own side first).
			int onto = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }.OrderBy(other => (other - 1) / 3 != own).FirstOrDefault(other => other != box && Get<IMatrixBoxes>(level).isBoxEmpty((other - 1) / 3, (other - 1) % 3) == (gate.getMt() == IDMagicTools.CLAW));
			FullNumeView held = GameObject.Find("Box" + box).GetComponentInChildren<FullNumeView>();
			if (holds && onto > 0 && held != null) { EasyTouch.Drag(held.transform.position, GameObject.Find("Box" + onto).transform.position); PlayerLoop.Run(60); }
		}
		Get<ThisGameEventsHappenedDDDSignal>(level).RemoveListener(decision);
		for (int frame = 0; frame < 1000 && decided && info.CurrentGameEvent == GameEventsFlags.NO_EVENT_HAPPENED; frame++) PlayerLoop.Step();
	}
}
