/// <summary>
/// Freeze side usage rule; it declares nothing beyond IMTUsageRule.
/// </summary>
public interface IFreezeSideUsageRule : IMTUsageRule {}
