/// <summary>
/// Adds no members to IMTUsageRule and only gives the swapper its own usage rule type.
/// </summary>
public interface ISwapperUsageRule : IMTUsageRule {}
