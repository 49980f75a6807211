/// <summary>
/// The claw may spawn only when spawnRulesUtils reports an unfrozen empty box and at least two
/// sides holding an unfrozen nume.
/// </summary>
public class ClawSpawnRule : IMTSpawnRule, IClawSpawnRule {
    [Inject]
    public ISpawnRulesUtils spawnRulesUtils { get; set; }

    public bool IsSpawnable() {
        return spawnRulesUtils.ThereIsAtLeastANotFreezedEmptyBox() &&
               spawnRulesUtils.ThereAreAtLeastTheseSidesWhithAnotFreezedNume(2);
    }
}
