/// <summary>
/// Claw spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IClawSpawnRule : IMTSpawnRule {}
