/// <summary>
/// Balloon usefulness rule; it declares nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IBalloonUsefulnessRule : IMTUsefulnessRule {}
