/// <summary>
/// Spawn rule for the side freeze tool; it always allows spawning.
/// </summary>
public class FreezeSideSpawnRule : IMTSpawnRule, IFreezeSideSpawnRule
{
	public FreezeSideSpawnRule()
	{
	}
	
	public bool IsSpawnable()
	{
		return true;
	}
}
