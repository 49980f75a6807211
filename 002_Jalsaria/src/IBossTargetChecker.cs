/// <summary>
/// Checker for the boss target; no members beyond ITargetChecker.
/// </summary>
public interface IBossTargetChecker : ITargetChecker {
}
