/// <summary>
/// Usage rule for the side freeze tool; it is always usable.
/// </summary>
public class FreezeSideUsageRule : MTUsageRule, IMTUsageRule, IFreezeSideUsageRule
{
	public FreezeSideUsageRule()
	{
	}
	
	public override bool IsUsable()
	{
		return true;
	}
}
