/// <summary>
/// Adds no members to IMTUsageRule and only gives the super dice its own usage rule type.
/// </summary>
public interface ISuperDiceUsageRule : IMTUsageRule {}
