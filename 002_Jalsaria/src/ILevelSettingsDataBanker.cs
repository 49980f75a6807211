/// <summary>
/// Per-level settings queries, each keyed by a level number, plus CacheThisLevelSettings for one
/// level. They cover star scores, gameplay mode, moves and time, background, generator type and
/// params, and magic tools with spawn rates. They also cover cestino and guanto flags, color and
/// number sequences, energy bars and several target kinds, most as an Is...Active query paired with
/// a params getter. Unlike ILevelSettingsParser, energy bar getters here return
/// EnergyBarSettingsParam. This interface has no queries for generator triggers, settings scripts,
/// characters, tutorials, initial board or multiplier state, foxy boss, use-all-time, reach-number
/// or save-element.
/// </summary>
public interface ILevelSettingsDataBanker {

    void CacheThisLevelSettings (int levelNumber);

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

    bool AreMagicToolsEnabled (int levelNumber);
    IDMagicTools[] GetEnabledMagicTools (int levelNumber);
    MagicToolsSpawnRate[] GetEnabledMagicToolsSpawnRate (int levelNumber);

    bool IsCestinoActivated (int levelNumber);
    bool IsGuantoActivated (int levelNumber);

    GameColors[] GetGameColorSequence (int levelNumber);

    int[] GetNumberSequence (int levelNumber);
    NumberGenerationMode GetNumberGenerationMode (int levelNumber);

    bool IsColorEnergyBarEnabled (int levelNumber);
    EnergyBarSettingsParam GetColorEnergyBarParams (int levelNumber);

    bool IsNumberEnergyBarEnabled (int levelNumber);
    EnergyBarSettingsParam GetNumberEnergyBarParams (int levelNumber);

    bool IsUseAllMovesActive (int levelNumber);

    bool IsTripAtLeastThisNumberActive (int levelNumber);
    INumberTripTargetParam GetTripAtLeastThisNumberParam (int levelNumber);

    bool IsTripExactlyThisNumberActive (int levelNumber);
    INumberTripTargetParam[] GetTripExactlyTheseNumbersParams (int levelNumber);

    bool IsMatchMultiplierTargetActive (int levelNumber);
    IMultiplierTargetParam[] GetMatchMultiplierTargetActive (int levelNumber);

    bool IsMatchThisBoardStateActive (int levelNumber);
    IBoardStateParameter[] GetMatchThisBoardStateParams (int levelNumber);

    bool IsCollectNumesTargetActive (int levelNumber);
    ICollectTargetParameters GetCollectNumesTargetParams (int levelNumber);

    bool IsDefeatBossTargetActive (int levelNumber);
    BossTargetParam GetDefeatBossTargetParam (int levelNumber);

    bool IsClearBoardTargetActive (int levelNumber);
    int GetClearBoardTargetParam (int levelNumber);

}
