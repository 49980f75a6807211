/*
 * Picks a magic tool to spawn at random among the tools whose rules currently allow it. Initialize
 * caches the spawn-rate array from the settings manager and whether the level is a boss level, so
 * it must run before TryGenerate. TryGenerate passes CheckIfSpawnable as the condition to
 * RandomUtil.ChooseByConditionalRate. After a success it announces the chosen tool and asks for
 * tools to be disallowed for two moves. A cache flag lets one stored attempt be replayed later
 * through TryGenerateFromCache.
 */
using ObreMex.Utils.Random;

public class MagicToolsGenerator : IMagicToolsGenerator
{
    private const int DEALLOW_TURN_AFTER_MT_SPAWN = 1;

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public IMagicToolsSettingsManager magicToolsSettingsManager { get; set; }

    [Inject]
    public IMTSpawnRulesBijector mtSpawnRulesBijector { get; set; }

    [Inject]
    public IMTUsefulnessRulesBijector mtUsefulnessRulesBijector { get; set; }

    [Inject]
    public MagicToolGeneratedDCDSignal magicToolGeneratedDcdSignal { get; set; }

    [Inject]
    public IMTsAllower mtsAllower { get; set; }

    [Inject]
    public DeAllowMTsForTheseMovesDCDSignal deAllowMTsForTheseMovesDcdSignal { get; set; }

    public void Initialize()
    {
        this.mtSpawnRates = magicToolsSettingsManager.GetMTSpawnRates();
        var currentLevel = this.currentLevelInfoModel.LevelNumber;
        this.isBossLevel = LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevel);
    }

    public bool TryGenerate()
    {
        bool isAnySpawnSuccess = false;

        // When tools are disallowed, no random pick is made and false is returned.
        if (mtsAllower.AreMTsAllowed())
        {
            IDMagicTools workingMagicToolId;
            isAnySpawnSuccess = RandomUtil.ChooseByConditionalRate(out workingMagicToolId, mtSpawnRates, CheckIfSpawnable);

            if (isAnySpawnSuccess)
            {
                magicToolGeneratedDcdSignal.Dispatch(workingMagicToolId);
                // Started as a watchdog or added to a running one, this keeps further tools from
                // spawning for the next 2 player moves.
                deAllowMTsForTheseMovesDcdSignal.Dispatch(2);
            }
        }

        return isAnySpawnSuccess;
    }

    /// <summary>
    /// Both rule lookups happen on every call, so an id without a registered rule throws even on
    /// non-boss levels.
    /// </summary>
    bool CheckIfSpawnable(IDMagicTools idMt)
    {
        var workinSpawnRule = this.mtSpawnRulesBijector.GetSpawnRule(idMt);
        var workingUsefulnessRule = this.mtUsefulnessRulesBijector.GetUsefulnessRule(idMt);

        var isUsefulEnough = true;

        // Usefulness counts only on boss levels; elsewhere it stays true, so the spawn rule alone
        // decides.
        if (this.isBossLevel)
        {
            isUsefulEnough = workingUsefulnessRule.IsUseful();
        }

        var isSpawnable = workinSpawnRule.IsSpawnable() && isUsefulEnough;

        return isSpawnable;
    }



    #region FIELDS AND CACHE METHODS

    bool cacheFull;
    SpawnRate<IDMagicTools>[] mtSpawnRates;
    bool isBossLevel;

    public bool IsCacheFull()
    {
        return this.cacheFull;
    }

    /// <summary>
    /// The flag is cleared before the attempt, so a stored attempt is used up even when TryGenerate
    /// returns false.
    /// </summary>
    public bool TryGenerateFromCache()
    {
        bool isAnySpawnSuccess = false;

        if (this.cacheFull)
        {
            this.cacheFull = false;
            isAnySpawnSuccess = this.TryGenerate();
        }

        return isAnySpawnSuccess;
    }

    #endregion
}
