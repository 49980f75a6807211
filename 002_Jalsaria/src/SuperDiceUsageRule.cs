/// <summary>
/// Takes every usage check unchanged from the shared MTUsageRule base.
/// </summary>
public class SuperDiceUsageRule : MTUsageRule, IMTUsageRule, ISuperDiceUsageRule
{
}
