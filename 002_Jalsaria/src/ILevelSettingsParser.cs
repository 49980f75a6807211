/*
 * Reads per-level settings, with every query taking the level number; CacheSource caches one
 * level's source. The results cover star scores, mode, moves and time, background, the element
 * generator and its triggers, and magic tools. They also cover an optional settings script,
 * characters, colors and numbers, energy bars, initial board and multiplier state, and each target
 * kind. Most optional features come as a boolean Is... or Are... query with a matching getter.
 */
using System.Collections;
using System.Collections.Generic;
using ObreMex.Utils.Math;

public interface ILevelSettingsParser {


    void CacheSource (int levelNumber);


    int[] GetScoresForStars (int levelNumber);
    int GetScoreForStar (IdStars star, int levelNumber);

    GameplayMode GetGameplayMode (int levelNumber);

    int GetMoves (int levelNumber);
    int GetTime (int levelNumber);

    GPTheme GetBgTheme (int levelNumber);
    BGImage GetBgImage (int levelNumber);

    GeneratorType GetGeneratorType (int levelNumber);

    GeneratorByMovesMetaParams GetGeneratorByMovesParameters (int levelNumber);
    GeneratorByRateParameters GetGeneratorByRateParameters (int levelNumber);

    IList<GeneratorTriggerID> GetActiveGeneratorTriggers (int levelNumber);
    bool IsNumesOnBoardTriggerSetted(int levelNumber);
    /// <summary>
    /// Returns an IntInterval from ObreMex.Utils.Math as the parameter of the nume-on-board
    /// trigger.
    /// </summary>
    IntInterval GetNumeOnBoardTriggerParam(int levelNumber);

    bool AreMagicToolsEnabled (int levelNumber);
    IDMagicTools[] GetEnabledMagicTools (int levelNumber);
    MagicToolsSpawnRate[] GetEnabledMagicToolsSpawnRate (int levelNumber);

    bool IsSettingsScriptExecutionRequested(int levelNumber);
    /// <summary>
    /// Returns an ILevelSettingsScript, whose SetUp receives an ILevelSettings to configure.
    /// </summary>
    ILevelSettingsScript GetSettingsScript(int levelNumber);


    IDCharacters GetCharacters (int levelNumber);
    bool IsTutorialLevel(int levelNumber);
    bool IsCestinoActivated (int levelNumber);
    bool IsGuantoActivated (int levelNumber);

    GameColors[] GetGameColorSequence (int levelNumber);
    /// <summary>
    /// Read alongside GetNumberSequence; ILevelSettings has the matching
    /// SetSequenceNumber_ContinueSequenceFromPrevLevel setter.
    /// </summary>
    bool IsContinueSequenceFromPrevLev (int levelNumber);

    int[] GetNumberSequence (int levelNumber);
    NumberGenerationMode GetNumberGenerationMode (int levelNumber);

    bool IsColorEnergyBarEnabled (int levelNumber);
    /// <summary>
    /// Energy bar params come back here as EnergyBarSettingsByHuman, unlike the
    /// EnergyBarSettingsParam that ILevelSettingsDataBanker returns.
    /// </summary>
    EnergyBarSettingsByHuman GetColorEnergyBarParams (int levelNumber);

    bool IsNumberEnergyBarEnabled (int levelNumber);
    EnergyBarSettingsByHuman GetNumberEnergyBarParams (int levelNumber);

    bool IsInitialBoardStateSetted (int levelNumber);
    BoxContent[] GetInitialBoardStateParams (int levelNumber);

    bool IsInitialMultiplierStateSetted (int levelNumber);
    IMultiplierParameter[] GetInitialMultiplierStateParams (int levelNumber);

    IDMagicTools[] GetUiInfBooster (int levelNumber);

    bool IsFoxyBossActivated (int levelNumber);
    IDCharacters GetFoxyBossId (int levelNumber);
    /// <summary>
    /// The foxy boss id and powers are read separately from the defeat-boss target's
    /// BossTargetParam.
    /// </summary>
    BossPowers GetFoxyBossPowers (int levelNumber);

    bool IsUseAllMovesActive (int levelNumber);

    bool IsUseAllTimeActive(int levelNumber);


    bool IsTripAtLeastThisNumberActive (int levelNumber);

    INumberTripTargetParam GetTripAtLeastThisNumberParam (int levelNumber);


    bool IsTripExactlyThisNumberActive (int levelNumber);

    /// <summary>
    /// Returns an array rather than the single param of the at-least target, matching the params
    /// list that SetTarget_TripExactlyOneOfTheseNumbers takes.
    /// </summary>
    INumberTripTargetParam[] GetTripExactlyTheseNumbersParams(int levelNumber);

    bool IsReachAtLeastThisNumberActive (int levelNumber);
    int GetReachAtLeastThisNumberTargetParam (int levelNumber);

    bool IsMatchMultiplierTargetActive (int levelNumber);
    IMultiplierTargetParam[] GetMatchMultiplierTargetActive (int levelNumber);

    bool IsMatchThisBoardStateActive (int levelNumber);
    IBoardStateParameter[] GetMatchThisBoardStateParams (int levelNumber);


    bool IsCollectNumesTargetActive (int levelNumber);
    ICollectTargetParameters GetCollectNumesTargetParams (int levelNumber);


    bool IsDefeatBossTargetActive (int levelNumber);
    BossTargetParam GetDefeatBossTargetParam (int levelNumber);

    bool IsSaveElementTargetActive(int levelNumber);
    CageElement GetElementToSave (int levelNumber);
    /// <summary>
    /// The cage energy is read next to the CageElement of the save-element target.
    /// </summary>
    int GetCageEnergy(int levelNumber);
 
    bool IsClearBoardTargetActive (int levelNumber);
    int GetClearBoardTargetParam (int levelNumber);

}
