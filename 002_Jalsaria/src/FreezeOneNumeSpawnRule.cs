/// <summary>
/// Spawn rule for the single freeze tool; it always allows spawning.
/// </summary>
public class FreezeOneNumeSpawnRule : IMTSpawnRule, IFreezeOneNumeSpawnRule
{
	public FreezeOneNumeSpawnRule()
	{
	}

	public bool IsSpawnable()
	{
		return true;
	}
}
