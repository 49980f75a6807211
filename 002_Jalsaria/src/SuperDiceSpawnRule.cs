/*
 * Allows the super dice to spawn only when the injected utility finds a side with two or more
 * unfrozen numes holding different numbers.
 */
using strange.extensions.injector.api;

public class SuperDiceSpawnRule : IMTSpawnRule, ISuperDiceSpawnRule
{
    [Inject]
    public ISpawnRulesUtils spawnRulesUtils { get; set; }

    public bool IsSpawnable()
    {
        return spawnRulesUtils.ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentNumbers();
    }
}
