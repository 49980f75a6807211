/// <summary>
/// Checker for the score target; no members beyond ITargetChecker.
/// </summary>
public interface IScoreTargetChecker : ITargetChecker {
}
