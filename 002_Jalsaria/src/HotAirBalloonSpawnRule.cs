/// <summary>
/// Allows spawning only when the spawn-rule check on two usable sides passes.
/// </summary>
public class HotAirBalloonSpawnRule : IMTSpawnRule, IHotAirBalloonSpawnRule{
	
	[Inject]
	public ISpawnRulesUtils spawnRulesUtils{
		get;
		set;
	}

	public bool IsSpawnable() => spawnRulesUtils.ThereAreAtLeastTwoSidesNotEmptyAndNotFullyFreezed();
}
