/// <summary>
/// Freeze side usefulness rule; nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IFreezeSideUsefulnessRule : IMTUsefulnessRule {}
