/// <summary>
/// Freeze one nume usage rule; nothing beyond IMTUsageRule.
/// </summary>
public interface IFreezeOneNumeUsageRule : IMTUsageRule {}
