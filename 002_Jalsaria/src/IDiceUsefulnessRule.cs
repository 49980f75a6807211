/// <summary>
/// Dice usefulness rule; it declares nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IDiceUsefulnessRule : IMTUsefulnessRule {}
