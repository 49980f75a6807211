/// <summary>
/// Paintbrush spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IPaintbrushSpawnRule : IMTSpawnRule {}
