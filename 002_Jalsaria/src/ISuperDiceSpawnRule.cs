/// <summary>
/// Adds no members to IMTSpawnRule and only gives the super dice its own spawn rule type.
/// </summary>
public interface ISuperDiceSpawnRule : IMTSpawnRule {}
