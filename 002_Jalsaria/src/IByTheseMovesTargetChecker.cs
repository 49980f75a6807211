/// <summary>
/// Checker for the by-these-moves target; no members beyond ITargetChecker.
/// </summary>
public interface IByTheseMovesTargetChecker : ITargetChecker {
}
