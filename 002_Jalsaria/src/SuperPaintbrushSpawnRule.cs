/*
 * Spawn check delegated entirely to
 * ISpawnRulesUtils.ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentColors.
 */
using strange.extensions.injector.api;

public class SuperPaintbrushSpawnRule : IMTSpawnRule, ISuperPaintbrushSpawnRule
{
	[Inject]
	public ISpawnRulesUtils spawnRulesUtils
	{
		get;
		set;
	}

	public SuperPaintbrushSpawnRule ()
	{
	}

	public bool IsSpawnable()
	{
		return spawnRulesUtils.ThereAreAtLeastTwoUnfreezedNumesInOneSideWithDifferentColors();
	}
}
