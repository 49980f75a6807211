/// <summary>
/// Usefulness rule for the side freeze tool; it is always useful.
/// </summary>
public class FreezeSideUsefulnessRule : IMTUsefulnessRule, IFreezeSideUsefulnessRule
{
	public FreezeSideUsefulnessRule()
	{
	}
	
	public bool IsUseful()
	{
		return true;
	}
}
