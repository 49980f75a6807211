/// <summary>
/// Uses the MTUsageRule base as is, exposed through IHotAirBalloonUsageRule.
/// </summary>
public class HotAirBalloonUsageRule : MTUsageRule, IHotAirBalloonUsageRule{}
