/// <summary>
/// Adds no members to IMTSpawnRule and only gives the swapper its own spawn rule type.
/// </summary>
public interface ISwapperSpawnRule : IMTSpawnRule {}
