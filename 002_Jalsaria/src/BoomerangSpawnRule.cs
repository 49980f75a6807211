/// <summary>
/// Allows the boomerang to spawn according to the spawnRulesUtils check, called with 2 and 1.
/// </summary>
public class BoomerangSpawnRule : IMTSpawnRule, IBoomerangSpawnRule
{
	[Inject]
	public ISpawnRulesUtils spawnRulesUtils { get; set; }

	public bool IsSpawnable()
	{
		return spawnRulesUtils.ThereAreAtLeastTheseTripletteWithAtleastTheseUnfreezedNumes(2, 1);
	}
}
