/// <summary>
/// The swapper may spawn when spawnRulesUtils reports at least two sides that are neither empty nor
/// fully frozen.
/// </summary>
public class SwapperSpawnRule : IMTSpawnRule, ISwapperSpawnRule {
    [Inject]
    public ISpawnRulesUtils spawnRulesUtils { get; set; }

    public bool IsSpawnable() {
        return spawnRulesUtils.ThereAreAtLeastTwoSidesNotEmptyAndNotFullyFreezed();
    }
}
