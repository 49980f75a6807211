/// <summary>
/// Adds nothing to MTUsageRule; the dice inherits all usage behaviour.
/// </summary>
public class DiceUsageRule : MTUsageRule, IMTUsageRule , IDiceUsageRule
{
	

	public DiceUsageRule () : base ()
	{
	}
}
