/// <summary>
/// Usefulness rule for the single freeze tool; it is always useful.
/// </summary>
public class FreezeOneNumeUsefulnessRule : IMTUsefulnessRule, IFreezeOneNumeUsefulnessRule
{
	public FreezeOneNumeUsefulnessRule()
	{
	}

	public bool IsUseful()
	{
		return true;
	}
}
