/// <summary>
/// Adds nothing to MTUsageRule; all usage behaviour is inherited.
/// </summary>
public class SuperPaintbrushUsageRule : MTUsageRule, IMTUsageRule, ISuperPaintbrushUsageRule
{
	public SuperPaintbrushUsageRule () : base ()
	{
	}
}
