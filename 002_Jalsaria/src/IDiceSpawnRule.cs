/// <summary>
/// Dice spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IDiceSpawnRule : IMTSpawnRule {}
