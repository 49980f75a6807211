/*
 * Configures a level's goals through chained setters that each return this, so a level can stack
 * several targets. Each setter stores its parameters in the matching injected model and adds that
 * target's checker to the active list that GPGoalChecker ANDs together. Where a target changes
 * after each match, the setter also adds an updater signal to the list replayed after every trip.
 * The class also records the moves or time mode and the latest target category, which the query
 * methods read back. Setters must run before GPGoalChecker is built, as it copies the checker list
 * once.
 */
using strange.extensions.signal.impl;
using System.Collections.Generic;
using UnityEngine;

public class GameTargets : IGameTargetsSetters, IGameTargets, IGameTargetsGetters
{
    // per RouteBoss
    private IDCharacters bossID;

    /// <summary>
    /// Each setter call appends here with no duplicate check, so setting the same target twice
    /// makes its checker run twice.
    /// </summary>
    private List<ITargetChecker> currentTargetCheckersActive = new List<ITargetChecker>();
    // Questo array serve per aggiornare gli state dei targets al termine di ogni fase di match
    private List<Signal<TripInfoTO>> targetStateUpdatersWhitTripSignals = new List<Signal<TripInfoTO>>();

    // GPGM
    private int initialLevelMoves;
    /// <summary>
    /// Set by SetMovesLevel or SetTimeLevel; the last call wins.
    /// </summary>
    private GameplayMode gameplayMode;

    // GPT
    private GameplayTarget gameplayTarget;
    // TTT
    private List<ThirdTypeTarget> thirdTypeTargetSetted = new List<ThirdTypeTarget>();

    [Inject] public IBossLifeModel BossLifeModel { get; set; }
    [Inject] public IBossTargetChecker bossTargetChecker { get; set; }
    [Inject] public AttackTheBossSignal attackTheBossSignal { get; set; }

    [Inject] public IScoreTargetModel scoreTargetModel { get; set; }
    [Inject] public IScoreTargetChecker scoreTargetChecker { get; set; }

    [Inject] public ICollectTargetModel collectTargetModel { get; set; }
    [Inject] public ICollectTargetChecker collectTargetChecker { get; set; }
    [Inject] public CollectTargetUpdaterSignal collectTargetUpdaterSignal { get; set; }


    [Inject] public ITripAtLeastThisNumberTargetModel tripAtLeastThisNumberTargetModel { get; set; }
    [Inject] public ITripAtLeastThisNumberTargetChecker tripAtLeastThisNumberTargetChecker { get; set; }
    [Inject] public TripAtLeastThisNumberTargetUpdaterSignal tripAtLeastThisNumberTargetUpdaterSignal { get; set; }

    [Inject] public ITripExactlyOneOfTheseNumbersTargetModel tripExactlyOneOfTheseNumbersTargetModel { get; set; }
    [Inject] public ITripExactlyOneOfTheseNumbersTargetChecker tripExactlyOneOfTheseNumbersTargetChecker { get; set; }
    [Inject] public TripExactlyOneOfTheseNumbersTargetUpdaterSignal tripExactlyOneOfTheseNumbersTargetUpdaterSignal { get; set; }

    // ByTheseMoves
    [Inject] public IByThanTheseMovesModel ByThanTheseMovesModel { get; set; }
    [Inject] public IByTheseMovesTargetChecker ByTheseMovesTargetChecker { get; set; }

    // UseAllMoves
    [Inject] public IUseAllMovesTargetChecker useAllMovesTargetChecker { get; set; }

    // Multipliers
    [Inject] public IMultipliersTargetModel multipliersTargetCheckerModel { get; set; }
    [Inject] public IMultipliersTargetChecker multipliersTargetChecker { get; set; }
    [Inject] public MultipliersTargetStateUpdaterSignal multipliersTargetStateUpdaterSignal { get; set; }

    // BoardState
    [Inject] public IBoardStateTargetModel boardStateTargetModel { get; set; }
    [Inject] public IBoardStateTargetChecker boardStateTargetChecker { get; set; }
    [Inject] public BoardStateTargetStateUpaderSignal boardStateTargetStateUpaderSignal { get; set; }

    [Inject] public IUseAllTimeTargetChecker useAllTimeTargetChecker { get; set; }
    [Inject] public ITimeModel TimeModel { get; set; }

    // ClearBoard
    [Inject] public IClearBoarTargetChecker clearBoarTargetChecker { get; set; }
    [Inject] public IClearBoardTargetModel clearBoardTargetModel { get; set; }

    // ShowAtLeastThisNumber
    [Inject] public IShowAstLeastThisNumberTargetChecker ShowAtLeastThisNumberTargetChecker { get; set; }
    [Inject] public IShowAtLeastThisNumberTargetModel ShowAtLeastThisNumberTargetModel { get; set; }

    #region _COMMON_OPERATIONS

    public ITargetChecker[] GetActiveTargetCheckers()
    {
        // Returns a copy, so checkers added later do not reach a caller holding an earlier array.
        return currentTargetCheckersActive.ToArray();
    }
    public Signal<TripInfoTO>[] GetTargetsToUpdateAfterATris()
    {
        // Also a copy; the after-trip command fetches it anew on each run, so it sees every
        // updater added so far.
        return targetStateUpdatersWhitTripSignals.ToArray();
    }

    public bool IsMovesLevel()
    {
        return this.gameplayMode == GameplayMode.MOVES;
    }
    public void SetMovesLevel(int initialLevelMoves)
    {
        // Only records the count for GetInitialLevelMoves; nothing else here is set from it.
        this.initialLevelMoves = initialLevelMoves;
        gameplayMode = GameplayMode.MOVES;
    }
    public int GetInitialLevelMoves()
    {
        return this.initialLevelMoves;
    }

    public void SetTimeLevel(int secondsAvailable)
    {
        this.gameplayMode = GameplayMode.TIME;
        // Unlike SetMovesLevel, the time budget goes straight into the timer model.
        this.TimeModel.SetTimer(secondsAvailable);
    }
    public bool IsTimeLevel()
    {
        return this.gameplayMode == GameplayMode.TIME;
    }

    #endregion

    #region _GPTs
    // -- 1 ---------------------------
    public IGameTargetsSetters SetTarget_DefeatBoss(int initialBossLife, int bossNumberArmor = 0, params GameColors[] bossColorArmor)
    {
        // Fills in the default boss powers and forwards, leaving bossID as it was.
        return this.SetTarget_DefeatBoss(initialBossLife, BossPowers.GetDefaultPowers(), bossNumberArmor, bossColorArmor);
    }
    public IGameTargetsSetters SetTarget_DefeatBoss(int initialBossLife, BossPowers bossPowers, int bossArmor = 0, params GameColors[] bossColorArmor)
    {
        // Every category setter overwrites gameplayTarget, so when targets are stacked only the
        // last category is kept; the moves, time and use-all setters leave it alone.
        this.gameplayTarget = GameplayTarget.DEFEAT_BOSS;

        this.BossLifeModel.setInitialBossLife(initialBossLife);
        this.BossLifeModel.setBossNumberArmor(bossArmor);
        this.BossLifeModel.setBossColorArmor(bossColorArmor);

        // attackTheBossSignal is added so the after-trip command feeds it each trip's info.
        currentTargetCheckersActive.Add(bossTargetChecker);
        targetStateUpdatersWhitTripSignals.Add(attackTheBossSignal);

        return this;
    }
    public IGameTargetsSetters SetTarget_DefeatBoss(IDCharacters idChar, int initialBossLife, int bossNumberArmor = 0, params GameColors[] bossColorArmor)
    {
        // Same forwarding as the first overload, keeping the character id.
        return this.SetTarget_DefeatBoss(idChar, initialBossLife, BossPowers.GetDefaultPowers(), bossNumberArmor, bossColorArmor);
    }

    public IGameTargetsSetters SetTarget_DefeatBoss(IDCharacters idChar, int initialBossLife, BossPowers bossPowers, int bossNumberArmor = 0, params GameColors[] bossColorArmor)
    {
        this.gameplayTarget = GameplayTarget.DEFEAT_BOSS;
        // Only this overload records which character the boss is, read back by getIDChar.
        this.bossID = idChar;

        this.BossLifeModel.setInitialBossLife(initialBossLife);
        this.BossLifeModel.setBossNumberArmor(bossNumberArmor);
        this.BossLifeModel.setBossColorArmor(bossColorArmor);

        currentTargetCheckersActive.Add(bossTargetChecker);
        targetStateUpdatersWhitTripSignals.Add(attackTheBossSignal);

        return this;
    }

    public bool IsBossLevel()
    {
        // True when the last category setter was a DefeatBoss overload.
        return this.gameplayTarget == GameplayTarget.DEFEAT_BOSS;
    }

    // -- 2 -----
    public IGameTargetsSetters SetTarget_ReachScore(int minimumScoreToAchiveTarget)
    {
        this.gameplayTarget = GameplayTarget.TARGET_SCORE;
        scoreTargetModel.SetTargetScore(minimumScoreToAchiveTarget);
        // No updater is added: ScoreTargetModel compares the live score when checked, so nothing
        // needs feeding per trip.
        currentTargetCheckersActive.Add(scoreTargetChecker);
        return this;
    }

    public bool isScoreLevel()
    {
        // False once a later setter overwrote the category, even if the score checker is still
        // active.
        return this.gameplayTarget == GameplayTarget.TARGET_SCORE;
    }

    public int getScoreToAchieve()
    {
        return this.scoreTargetModel.GetTargetScore();
    }

    // -- 3 -----
    public IGameTargetsSetters SetTarget_CollectNumes(ICollectTargetParameters collectionParams)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        // Trip kinds go into a list rather than one field, so a level can hold several, and
        // IsCollectionLevel stays true even if a later setter changes gameplayTarget.
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.COLLECT_NUMBERS);
        collectTargetModel.SetCollectParameters(collectionParams);
        currentTargetCheckersActive.Add(collectTargetChecker);
        targetStateUpdatersWhitTripSignals.Add(collectTargetUpdaterSignal);
        return this;
    }

    public bool IsCollectionLevel()
    {
        return this.thirdTypeTargetSetted.Contains(ThirdTypeTarget.COLLECT_NUMBERS);
    }

    // -- 4 -----
    public IGameTargetsSetters SetTarget_TripAtLeastThisNumber(int targetNumber, GameColors color = GameColors.NO_COLOR)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.TRIP_AT_LEAST_THIS_NUMBER);

        // Target number and colour are wrapped into one parameter; NO_COLOR is the default when no
        // colour is given.
        this.tripAtLeastThisNumberTargetModel.initializeNumberToTrip(new NumberTripTargetParam(targetNumber, color));
        this.currentTargetCheckersActive.Add(this.tripAtLeastThisNumberTargetChecker);
        this.targetStateUpdatersWhitTripSignals.Add(this.tripAtLeastThisNumberTargetUpdaterSignal);

        return this;
    }

    public IGameTargetsSetters SetTarget_TripExactlyOneOfTheseNumbers(params INumberTripTargetParam[] numberTripTargetParams)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        // The params array goes to the model as is; zero parameters still registers the checker
        // and updater.
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.TRIP_EXACTLY_THIS_NUMBER);

        this.tripExactlyOneOfTheseNumbersTargetModel.InitializeNumberTripTargetParams(numberTripTargetParams);
        this.currentTargetCheckersActive.Add(this.tripExactlyOneOfTheseNumbersTargetChecker);
        this.targetStateUpdatersWhitTripSignals.Add(this.tripExactlyOneOfTheseNumbersTargetUpdaterSignal);

        return this;
    }

    /// -- OTHER OTHERS -----
    public IGameTargetsSetters SetTarget_ByTheseMoves_WTF(int targetMoves)
    {
        // Adds a checker only; gameplayTarget and the trip-kind list stay unchanged, as with the
        // two use-all setters below.
        ByThanTheseMovesModel.setTargetMoves(targetMoves);
        this.currentTargetCheckersActive.Add(this.ByTheseMovesTargetChecker);
        return this;
    }

    public IGameTargetsSetters SetTarget_UseAllMoves()
    {
        // No model is set here; the checker relies on the existing moves state.
        currentTargetCheckersActive.Add(useAllMovesTargetChecker);
        return this;
    }

    public IGameTargetsSetters SetTarget_UseAllTime()
    {
        // Checker only; time state comes from SetTimeLevel.
        currentTargetCheckersActive.Add(useAllTimeTargetChecker);
        return this;
    }

    // GPTs required ID-----------------
    // 6 -----
    public IGameTargetsSetters SetTarget_MatcheTheseMultiplier(params IMultiplierTargetParam[] multiplierTargetParameters)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.MULTIPLIER_STATE);

        multipliersTargetCheckerModel.SetMultipliersTargetStateParameters(multiplierTargetParameters);
        currentTargetCheckersActive.Add(multipliersTargetChecker);
        targetStateUpdatersWhitTripSignals.Add(multipliersTargetStateUpdaterSignal);
        return this;
    }
    // GPTs required ID-----------------
    // 7 -----
    public IGameTargetsSetters SetTarget_MatchThisBoardState(params IBoardStateParameter[] boardStateParameters)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.BOARD_STATE);

        boardStateTargetModel.SetBoardStateTargetParameters(boardStateParameters);
        currentTargetCheckersActive.Add(boardStateTargetChecker);
        targetStateUpdatersWhitTripSignals.Add(boardStateTargetStateUpaderSignal);
        return this;
    }

    // 8 -----
    public IGameTargetsSetters SetTarget_ClearBoard(int neededClearBoard = 1)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.CLEAR_BOARD);

        // Registers a checker but no after-trip updater; the default asks for one clear board.
        clearBoardTargetModel.SetNumberOfClearBoardNeeded(neededClearBoard);
        currentTargetCheckersActive.Add(clearBoarTargetChecker);

        return this;
    }

    // 9 -----
    public IGameTargetsSetters SetTarget_ShowAtLeastThisNumber(int numberToReach)
    {
        this.gameplayTarget = GameplayTarget.TARGET_TRIP;
        this.thirdTypeTargetSetted.Add(ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER);
        
        this.ShowAtLeastThisNumberTargetModel.SetNumberToReach(numberToReach);
        // As with clear board: checker only, no after-trip updater.
        this.currentTargetCheckersActive.Add(this.ShowAtLeastThisNumberTargetChecker);

        return this;
    }

    public List<ThirdTypeTarget> GetThirdTypeTargetsSetted()
    {
        // Returns the live list, not a copy, so a caller that changes it changes this object's
        // state.
        return this.thirdTypeTargetSetted;
    }
    #endregion

    public bool isThirdTypeTargetSetted()
    {
        // True when the latest category setter was a trip-kind one, whichever it was.
        return this.gameplayTarget == GameplayTarget.TARGET_TRIP;
    }
    public GameplayMode getGPMode()
    {
        return this.gameplayMode;
    }
    public IDCharacters getIDChar()
    {
        return this.bossID;
    }
}
