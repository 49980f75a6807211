/// <summary>
/// Usage rule for the single freeze tool; it is always usable.
/// </summary>
public class FreezeOneNumeUsageRule : MTUsageRule, IMTUsageRule, IFreezeOneNumeUsageRule
{
	public FreezeOneNumeUsageRule()
	{
	}

	public override bool IsUsable()
	{
		return true;
	}
}
