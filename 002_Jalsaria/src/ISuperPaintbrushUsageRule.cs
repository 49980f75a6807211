/// <summary>
/// Adds no members to IMTUsageRule and only gives the super paintbrush its own usage rule type.
/// </summary>
public interface ISuperPaintbrushUsageRule : IMTUsageRule {}
