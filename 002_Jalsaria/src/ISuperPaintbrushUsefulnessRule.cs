/// <summary>
/// Adds no members to IMTUsefulnessRule and only gives the super paintbrush its own usefulness rule
/// type.
/// </summary>
public interface ISuperPaintbrushUsefulnessRule : IMTUsefulnessRule {}
