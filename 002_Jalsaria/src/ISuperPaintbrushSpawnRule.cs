/// <summary>
/// Adds no members to IMTSpawnRule and only gives the super paintbrush its own spawn rule type.
/// </summary>
public interface ISuperPaintbrushSpawnRule : IMTSpawnRule {}
