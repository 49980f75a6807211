/// <summary>
/// Boomerang usefulness rule; it declares nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IBoomerangUsefulnessRule : IMTUsefulnessRule {}
