/*
 * Static facade that answers each per-level settings question by forwarding the level number to
 * one shared parser instance, with no validation or caching of its own. Most members come in
 * pairs: an Is... flag saying whether a feature or target is configured for the level, and a
 * Get... returning its parameters. The two halves of a pair are forwarded separately, so no Get...
 * call is guarded by its flag here. Only two members combine flags: GetGameplayTargetType picks
 * one target category by priority, and GetThirdTargetsActive lists every active target of the
 * third category.
 */
using ObreMex.Utils.Math;
using System.Collections.Generic;
using UnityEngine;

public static class LevelSettingsDataBanker
{

    /// <summary>
    /// Created once when the class is first used and shared by every caller, so any state the
    /// parser keeps, including whatever CacheThisLevelSettings sets up, is seen by all the getters
    /// below.
    /// </summary>
    private static readonly ILevelSettingsParser parser = new SettingsInGoParser();

    /// <summary>
    /// Only forwards to the parser's CacheSource; this class does not record which level was cached
    /// or check it in later calls.
    /// </summary>
    public static void CacheThisLevelSettings(int levelNumber)
    {
        parser.CacheSource(levelNumber);
    }

    /// <summary>
    /// Returns the whole star-score array for the level, while GetScoreForStar below asks the
    /// parser for a single entry selected by IdStars.
    /// </summary>
    public static int[] GetScoresForStars(int levelNumber)
    {
        return parser.GetScoresForStars(levelNumber);
    }
    public static int GetScoreForStar(IdStars star, int levelNumber)
    {
        return parser.GetScoreForStar(star, levelNumber);
    }

    public static GameplayMode GetGameplayMode(int levelNumber)
    {
        return parser.GetGameplayMode(levelNumber);
    }

    /// <summary>
    /// Moves and time limits are forwarded whatever GetGameplayMode returns; this class does not
    /// choose which of them applies.
    /// </summary>
    public static int GetMoves(int levelNumber)
    {
        return parser.GetMoves(levelNumber);
    }

    public static int GetTime(int levelNumber)
    {
        return parser.GetTime(levelNumber);
    }

    /// <summary>
    /// Background theme and background image come from two separate parser calls and are not
    /// checked against each other here.
    /// </summary>
    public static GPTheme GetBgTheme(int levelNumber) 
    {
        return parser.GetBgTheme(levelNumber);
    }

    public static BGImage GetBgImage(int levelNumber)
    {
        return parser.GetBgImage(levelNumber);
    }

    /// <summary>
    /// Generator type and the by-moves and by-rate parameter sets are fetched separately, and
    /// nothing here checks that the parameters a caller asks for match the type GetGeneratorType
    /// reports.
    /// </summary>
    public static GeneratorType GetGeneratorType(int levelNumber)
    {
        return parser.GetGeneratorType(levelNumber);
    }

    public static GeneratorByMovesMetaParams GetGeneratorByMovesParameters(int levelNumber)
    {
        return parser.GetGeneratorByMovesParameters(levelNumber);
    }

    public static GeneratorByRateParameters GetGeneratorByRateParameters(int levelNumber)
    {
        return parser.GetGeneratorByRateParameters(levelNumber);
    }

    public static IList<GeneratorTriggerID> GetActiveGeneratorTriggers(int levelNumber)
    {
        return parser.GetActiveGeneratorTriggers(levelNumber);
    }

    /// <summary>
    /// Flag half of the numes-on-board trigger pair; GetNumeOnBoardTriggerParam below is forwarded
    /// even when this returns false.
    /// </summary>
    public static bool IsNumesOnBoardTriggerSetted(int levelNumber)
    {
        return parser.IsNumesOnBoardTriggerSetted(levelNumber);
    }

    public static IntInterval GetNumeOnBoardTriggerParam(int levelNumber)
    {
        return parser.GetNumeOnBoardTriggerParam(levelNumber);
    }

    public static bool AreMagicToolsEnabled(int levelNumber)
    {
        return parser.AreMagicToolsEnabled(levelNumber);
    }

    /// <summary>
    /// Enabled tools and their spawn rates come from two separate parser calls, and this class does
    /// not check that the two arrays line up.
    /// </summary>
    public static IDMagicTools[] GetEnabledMagicTools(int levelNumber)
    {
        return parser.GetEnabledMagicTools(levelNumber);
    }

    public static MagicToolsSpawnRate[] GetEnabledMagicToolsSpawnRate(int levelNumber)
    {
        return parser.GetEnabledMagicToolsSpawnRate(levelNumber);
    }

    /// <summary>
    /// Flag for the settings-script pair; GetSettingsScript is forwarded on its own and is not
    /// gated by this check.
    /// </summary>
    public static bool IsSettingsScriptExecutionRequested(int levelNumber)
    {
        return parser.IsSettingsScriptExecutionRequested(levelNumber);
    }

    public static ILevelSettingsScript GetSettingsScript(int levelNumber)
    {
        return parser.GetSettingsScript(levelNumber);
    }

    public static IDCharacters GetCharacters(int levelNumber)
    {
        return parser.GetCharacters(levelNumber);
    }
 
    public static bool IsTutorialLevel(int levelNumber)
    {
        return parser.IsTutorialLevel(levelNumber);
    }

    public static bool IsCestinoActivated(int levelNumber)
    {
        return parser.IsCestinoActivated(levelNumber);
    }

    public static bool IsGuantoActivated(int levelNumber)
    {
        return parser.IsGuantoActivated(levelNumber);
    }

    /// <summary>
    /// The color sequence, number sequence and IsContinueSequenceFromPrevLev are all just reported;
    /// this class applies none of them.
    /// </summary>
    public static GameColors[] GetGameColorSequence(int levelNumber)
    {
        return parser.GetGameColorSequence(levelNumber);
    }

    public static bool IsContinueSequenceFromPrevLev(int levelNumber)
    {
        return parser.IsContinueSequenceFromPrevLev(levelNumber);
    }

    public static int[] GetNumberSequence(int levelNumber)
    {
        return parser.GetNumberSequence(levelNumber);
    }

    public static NumberGenerationMode GetNumberGenerationMode(int levelNumber)
    {
        return parser.GetNumberGenerationMode(levelNumber);
    }

    /// <summary>
    /// The color and number energy bars each have their own flag and parameter getter, both
    /// forwarded unchanged.
    /// </summary>
    public static bool IsColorEnergyBarEnabled(int levelNumber)
    {
        return parser.IsColorEnergyBarEnabled(levelNumber);
    }

    public static EnergyBarSettingsByHuman GetColorEnergyBarParams(int levelNumber)
    {
        return parser.GetColorEnergyBarParams(levelNumber);
    }

    public static bool IsNumberEnergyBarEnabled(int levelNumber)
    {
        return parser.IsNumberEnergyBarEnabled(levelNumber);
    }

    public static EnergyBarSettingsByHuman GetNumberEnergyBarParams(int levelNumber)
    {
        return parser.GetNumberEnergyBarParams(levelNumber);
    }

    /// <summary>
    /// Initial board and initial multiplier states each follow the flag-and-parameters pattern,
    /// returning arrays straight from the parser.
    /// </summary>
    public static bool IsInitialBoardStateSetted(int levelNumber)
    {
        return parser.IsInitialBoardStateSetted(levelNumber);
    }

    public static BoxContent[] GetInitialBoardStateParams(int levelNumber)
    {
        return parser.GetInitialBoardStateParams(levelNumber);
    }

    public static bool IsInitialMultiplierStateSetted(int levelNumber)
    {
        return parser.IsInitialMultiplierStateSetted(levelNumber);
    }

    public static IMultiplierParameter[] GetInitialMultiplierStateParams(int levelNumber)
    {
        return parser.GetInitialMultiplierStateParams(levelNumber);
    }

    /// <summary>
    /// Boss activation, boss id and boss powers are three separate queries, distinct from the
    /// defeat-boss target flag further down.
    /// </summary>
    public static bool IsFoxyBossActivated(int levelNumber)
    {
        return parser.IsFoxyBossActivated(levelNumber);
    }

    public static IDCharacters GetFoxyBossId(int levelNumber)
    {
        return parser.GetFoxyBossId(levelNumber);
    }

    public static BossPowers GetFoxyBossPowers(int levelNumber)
    {
        return parser.GetFoxyBossPowers(levelNumber);
    }

    public static IDMagicTools[] GetUiInfBooster(int levelNumber)
    {
        return parser.GetUiInfBooster(levelNumber);
    }

    public static bool IsUseAllMovesActive(int levelNumber)
    {
        return parser.IsUseAllMovesActive(levelNumber);
    }

    public static bool IsUseAllTimeActive(int levelNumber)
    {
        return parser.IsUseAllTimeActive(levelNumber);
    }

    /// <summary>
    /// The target flags from here on are the inputs that GetGameplayTargetType and
    /// GetThirdTargetsActive combine.
    /// </summary>
    public static bool IsTripAtLeastThisNumberActive(int levelNumber)
    {
        return parser.IsTripAtLeastThisNumberActive(levelNumber);
    }

    public static INumberTripTargetParam GetTripAtLeastThisNumberParam(int levelNumber)
    {
        return parser.GetTripAtLeastThisNumberParam(levelNumber);
    }

    public static bool IsTripExactlyThisNumberActive(int levelNumber)
    {
        return parser.IsTripExactlyThisNumberActive(levelNumber);
    }

    public static INumberTripTargetParam[] GetTripExactlyTheseNumbersParams(int levelNumber)
    {
        return parser.GetTripExactlyTheseNumbersParams(levelNumber);
    }

    public static bool IsReachAtLeastThisNumberActive(int levelNumber)
    {
        return parser.IsReachAtLeastThisNumberActive(levelNumber);
    }

    /// <summary>
    /// Forwards to the parser's GetReachAtLeastThisNumberTargetParam, whose name differs from this
    /// wrapper's.
    /// </summary>
    public static int GetReachAtLeastThisNumberParam(int levelNumber)
    {
        return parser.GetReachAtLeastThisNumberTargetParam(levelNumber);
    }

    public static bool IsMatchMultiplierTargetActive(int levelNumber)
    {
        return parser.IsMatchMultiplierTargetActive(levelNumber);
    }

    public static IMultiplierTargetParam[] GetMatchMultiplierTargetActive(int levelNumber)
    {
        return parser.GetMatchMultiplierTargetActive(levelNumber);
    }

    public static bool IsMatchThisBoardStateActive(int levelNumber)
    {
        return parser.IsMatchThisBoardStateActive(levelNumber);
    }

    public static IBoardStateParameter[] GetMatchThisBoardStateParams(int levelNumber)
    {
        return parser.GetMatchThisBoardStateParams(levelNumber);
    }

    public static bool IsCollectNumesTargetActive(int levelNumber)
    {
        return parser.IsCollectNumesTargetActive(levelNumber);
    }

    public static ICollectTargetParameters GetCollectNumesTargetParams(int levelNumber)
    {
        return parser.GetCollectNumesTargetParams(levelNumber);
    }

    public static bool IsDefeatBossTargetActive(int levelNumber)
    {
        return parser.IsDefeatBossTargetActive(levelNumber);
    }

    public static BossTargetParam GetDefeatBossTargetParam(int levelNumber)
    {
        return parser.GetDefeatBossTargetParam(levelNumber);
    }

    public static bool IsSaveElementTargetActive(int levelNumber)
    {
        return parser.IsSaveElementTargetActive(levelNumber);
    }

    /// <summary>
    /// GetElementToSave and GetCageEnergy give the save-element target's parameters;
    /// IsSaveElementTargetActive above is the flag GetGameplayTargetType checks first.
    /// </summary>
    public static CageElement GetElementToSave(int levelNumber)
    {
        return parser.GetElementToSave(levelNumber);
    }

    public static int GetCageEnergy(int levelNumber)
    {
        return parser.GetCageEnergy(levelNumber);
    }

    public static bool IsClearBoardTargetActive(int levelNumber)
    {
        return parser.IsClearBoardTargetActive(levelNumber);
    }

    public static int GetClearBoardTargetParam(int levelNumber)
    {
        return parser.GetClearBoardTargetParam(levelNumber);
    }

    /// <summary>
    /// Chooses one category by fixed priority: save element first, then defeat boss, then any of
    /// the seven third-type flags, else NONE. Example: a level with both the save-element and
    /// clear-board flags set returns SAVE_ELEMENT, and one with only the collect-numes flag returns
    /// THIRD_TYPE_TARGET. The || chain stops at the first true flag, so later flags are not
    /// queried.
    /// </summary>
    public static GameplayTarget GetGameplayTargetType(int levelNumber)
    {
        GameplayTarget gameplayTarget = GameplayTarget.NONE;

        if (IsSaveElementTargetActive(levelNumber))
        {
            gameplayTarget = GameplayTarget.SAVE_ELEMENT;
        }
        else if (IsDefeatBossTargetActive(levelNumber))
        {
            gameplayTarget = GameplayTarget.DEFEAT_BOSS;
        }
        else if (IsClearBoardTargetActive(levelNumber) ||
            IsMatchMultiplierTargetActive(levelNumber) ||
            IsMatchThisBoardStateActive(levelNumber) ||
            IsTripExactlyThisNumberActive(levelNumber) ||
            IsTripAtLeastThisNumberActive(levelNumber) ||
            IsReachAtLeastThisNumberActive(levelNumber) ||
            IsCollectNumesTargetActive(levelNumber))
        {
            gameplayTarget = GameplayTarget.THIRD_TYPE_TARGET;
        }

        return gameplayTarget;
    }

    /// <summary>
    /// Unlike GetGameplayTargetType, checks all seven third-type flags with no priority and adds
    /// each active one in a fixed order, so the list can hold several entries or be empty. Example:
    /// with trip-at-least and clear-board set, the result is [TRIP_AT_LEAST_THIS_NUMBER,
    /// CLEAR_BOARD]. Save-element and defeat-boss flags are not checked, so the list can be
    /// non-empty even when the category is SAVE_ELEMENT or DEFEAT_BOSS.
    /// </summary>
    public static List<ThirdTypeTarget> GetThirdTargetsActive(int levelNumber)
    {

        // A new list is built on each call, so one caller's changes never reach another.
        List<ThirdTypeTarget> thirdTargetActive = new List<ThirdTypeTarget>();

        if (IsTripAtLeastThisNumberActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.TRIP_AT_LEAST_THIS_NUMBER);
        }

        if (IsTripExactlyThisNumberActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.TRIP_EXACTLY_THIS_NUMBER);
        }

        if (IsMatchMultiplierTargetActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.MULTIPLIER_STATE);
        }

        if (IsMatchThisBoardStateActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.BOARD_STATE);
        }

        if (IsClearBoardTargetActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.CLEAR_BOARD);
        }

        if (IsReachAtLeastThisNumberActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.REACH_AT_LEAST_THIS_NUMBER);
        }

        if (IsCollectNumesTargetActive(levelNumber))
        {
            thirdTargetActive.Add(ThirdTypeTarget.COLLECT_NUMBERS);
        }

        return thirdTargetActive;
    }

}
