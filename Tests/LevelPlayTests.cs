using System;
using System.Collections.Generic;
using System.IO;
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
		GameWorld.Boot();
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		MVCSContext level;
		try { level = LevelT2.Start(3); }
		finally { Console.SetOut(console); }
		Assert.DoesNotContain("Exception", log.ToString());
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

		// The first three numbers (yellow 1, 2, 3) dropped on the top side: each boxed one scores 20, their colour trip 300 more.
		List<NumeModel> dropped = new List<NumeModel>();
		for (int box = 1; box <= 3; box++)
		{
			dropped.Add(LevelT2.Get<IGateModel>(level).getNume());
			LevelT2.Drop(box);
		}
		Assert.All(dropped, nume => Assert.Equal(dropped[0].Color, nume.Color));
		Assert.Equal(17, moves.getAvailableMoves());
		Assert.Equal(3 * 20 + 300, LevelT2.Get<IScoreCounter>(level).getCurrentScore());
		Assert.Equal(0, LevelT2.Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix());
		Assert.Null(GameObject.Find("Side1").GetComponentInChildren<FullNumeView>());
		Assert.False(LevelT2.Get<IGateModel>(level).isGateEmpty());
	}

	[Fact]
	public void TheGatesNumberDraggedOntoAnEmptyBoxIsBoxedThereAndCostsAMove()
	{
		GameWorld.Boot();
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
		GameWorld.Boot();
		LevelT2.Settings(13, GameplayMode.TIME, 60, 1000);
		MVCSContext level = LevelT2.Start(13);
		Assert.True(LevelT2.Get<IGameTargets>(level).IsTimeLevel());
		Assert.False(LevelT2.Get<IGameTargets>(level).IsMovesLevel());
		Assert.Equal(60, LevelT2.Get<ITimeModel>(level).GetInitialSecondsAmount());
		Assert.Throws<ParseException>(() => LevelSettingsDataBanker.GetMoves(13));
	}
}

// Shared by the level tests (jobs 4–6): the level's settings object and a level started from the map.
internal static class LevelT2
{
	// The level data the parser looks up by name: the three setters on "LevelSettings_<number>", the scene's if it has them.
	public static GameObject Settings(int level, GameplayMode mode, int movesOrSeconds, int star1)
	{
		GameObject settings = GameWorld.LevelSettings(level);
		LevelSettingsMandatoryEditorSetter mandatory = settings.GetComponent<LevelSettingsMandatoryEditorSetter>();
		mandatory.GPMode = mode;
		mandatory.MovesOrSeconds = movesOrSeconds;
		mandatory.ScoreStar1 = star1;
		mandatory.ScoreStar2 = star1 * 2;
		mandatory.ScoreStar3 = star1 * 3;
		LevelSettingsFacultativeEditorSetter facultative = settings.GetComponent<LevelSettingsFacultativeEditorSetter>();
		facultative.OVR_DefaultNumbers = true;
		facultative.NumberSequence = new[] { 1, 2, 3 };
		return settings;
	}

	// The level played as its user plays it: the pin on the map (the main screen's play first, which on a first launch
	// plays level 1 itself; a locked level is made the one to play, as a saved game would have it), the pre-play
	// panel's Play, then the intro runs (start info panel
	// in, out on its timeout) until the first turn has started.
	public static MVCSContext Start(int level)
	{
		ITrippyLevelProgressModel progress = GameWorld.Get<ITrippyLevelProgressModel>();
		if (level > 1 && progress.GetLevelProgressInfo(level).LevelState == GameConstants.LevelProgressState.BLOCKED)
		{
			progress.SetLevelProgressInfo(new LevelResultInfo(level - 1, GameConstants.LevelProgressState.PASSED));
			progress.SetLevelProgressInfo(new LevelResultInfo(level, GameConstants.LevelProgressState.CTP));
		}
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
			GameObject.Find("Pallino" + level).GetComponent<UnityEngine.UI.Button>().OnPointerClick(null);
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

	// Where the gate's element goes, read off the board as the player sees it (side s holds boxes 3s+1..3s+3). A number
	// to trip: the free box of the side where it joins most numbers of its colour or its number (two make a trip); else
	// one where it trips nothing, among numbers it matches least. A magic tool: the side whose numbers match least.
	public static int Aim(MVCSContext level, bool trip)
	{
		IGateModel gate = Get<IGateModel>(level);
		NumeModel nume = gate.getNume();
		IMatrixNumes numes = Get<IMatrixNumes>(level);
		IMatrixBoxes boxes = Get<IMatrixBoxes>(level);
		int best = 0, bestRank = int.MinValue;
		for (int side = 0; side < 3; side++)
		{
			int free = -1, taken = -1, filled = 0;
			bool colour = true, number = true;
			for (int box = 0; box < 3; box++)
			{
				if (boxes.isBoxEmpty(side, box)) { if (free < 0) free = box; continue; }
				NumeModel there = numes.getNume(side, box);
				taken = box;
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

	// Moves played by drags until the level ends (or the moves given are made), each where Aim puts it: out for trips
	// once the board holds tripFrom numbers (0: always, to win; 10: never, to fill the board).
	public static void Play(MVCSContext level, int tripFrom, int moves = 30)
	{
		ICurrentLevelInfoModel info = Get<ICurrentLevelInfoModel>(level);
		for (int move = 0; move < moves && info.CurrentGameEvent == GameEventsFlags.NO_EVENT_HAPPENED; move++)
		{
			// A boss's turn plays out first.
			for (int frame = 0; frame < 1000 && (Get<IGateModel>(level).isGateEmpty() || Get<ICurrentTurnInfoModel>(level).CurrentPlayer != IDTurner.PLAYER); frame++) PlayerLoop.Step();
			Drop(Aim(level, Get<IMatrixBoxes>(level).getOccupiedBoxesInMatrix() >= tripFrom));
		}
	}
}
