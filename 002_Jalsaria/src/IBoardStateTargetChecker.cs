/// <summary>
/// Checker for the board state target; no members beyond ITargetChecker.
/// </summary>
public interface IBoardStateTargetChecker : ITargetChecker {
}
