/// <summary>
/// Paintbrush usage rule, with all of its behavior taken from MTUsageRule.
/// </summary>
public class PaintbrushUsageRule:MTUsageRule, IMTUsageRule, IPaintbrushUsageRule
{
	public PaintbrushUsageRule ()
	{
	}
}
