/// <summary>
/// Freeze side spawn rule; it declares nothing beyond IMTSpawnRule.
/// </summary>
public interface IFreezeSideSpawnRule : IMTSpawnRule {}
