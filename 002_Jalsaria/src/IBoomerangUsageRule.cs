/// <summary>
/// Boomerang usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IBoomerangUsageRule : IMTUsageRule {}
