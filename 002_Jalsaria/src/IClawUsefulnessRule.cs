/// <summary>
/// Claw usefulness rule; it declares nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IClawUsefulnessRule : IMTUsefulnessRule {}
