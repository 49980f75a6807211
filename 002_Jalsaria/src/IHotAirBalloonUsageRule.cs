/// <summary>
/// Hot air balloon usage rule; nothing beyond IMTUsageRule.
/// </summary>
public interface IHotAirBalloonUsageRule : IMTUsageRule {}
