/// <summary>
/// Paintbrush usefulness rule; it declares nothing beyond IMTUsefulnessRule.
/// </summary>
public interface IPaintbrushUsefulnessRule : IMTUsefulnessRule {}
