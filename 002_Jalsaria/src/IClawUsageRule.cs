/// <summary>
/// Claw usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IClawUsageRule : IMTUsageRule {}
