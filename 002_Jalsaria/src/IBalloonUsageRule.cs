/// <summary>
/// Balloon usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IBalloonUsageRule : IMTUsageRule {}
