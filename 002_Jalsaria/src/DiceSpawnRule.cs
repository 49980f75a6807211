/*
 * Spawn check for the dice, delegated entirely to
 * ISpawnRulesUtils.ThereAreAtLeastTwoNumesInOneSideNotAllFreezed.
 */
using strange.extensions.injector.api;


public class DiceSpawnRule : IMTSpawnRule, IDiceSpawnRule
{
	[Inject]
	public ISpawnRulesUtils spawnRulesUtils
	{
		get;
		set;
	}

	public DiceSpawnRule ()
	{
	}

	public bool IsSpawnable()
	{
		return spawnRulesUtils.ThereAreAtLeastTwoNumesInOneSideNotAllFreezed();
	}
}
