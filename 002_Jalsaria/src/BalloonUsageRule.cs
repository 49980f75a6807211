/// <summary>
/// Uses the MTUsageRule base as is, exposed through IBalloonUsageRule.
/// </summary>
public class BalloonUsageRule : MTUsageRule, IBalloonUsageRule{}
