/// <summary>
/// Adds no members to IMTUsefulnessRule and only gives the super dice its own usefulness rule type.
/// </summary>
public interface ISuperDiceUsefulnessRule : IMTUsefulnessRule {}
