/// <summary>
/// Dice usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IDiceUsageRule : IMTUsageRule {}
