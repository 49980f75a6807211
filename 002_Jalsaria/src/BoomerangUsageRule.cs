/// <summary>
/// Boomerang usage rule that takes all of its behaviour unchanged from MTUsageRule.
/// </summary>
public class BoomerangUsageRule : MTUsageRule, IMTUsageRule, IBoomerangUsageRule
{
}
