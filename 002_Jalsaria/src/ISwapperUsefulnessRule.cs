/// <summary>
/// Adds no members to IMTUsefulnessRule and only gives the swapper its own usefulness rule type.
/// </summary>
public interface ISwapperUsefulnessRule : IMTUsefulnessRule {}
