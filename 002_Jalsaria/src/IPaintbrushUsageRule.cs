/// <summary>
/// Paintbrush usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IPaintbrushUsageRule : IMTUsageRule {}
