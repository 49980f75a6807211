/// <summary>
/// Freeze one nume usefulness rule; nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IFreezeOneNumeUsefulnessRule : IMTUsefulnessRule {}
