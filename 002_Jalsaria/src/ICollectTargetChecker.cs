/// <summary>
/// Checker for the collect target; no members beyond ITargetChecker.
/// </summary>
public interface ICollectTargetChecker : ITargetChecker {
}
