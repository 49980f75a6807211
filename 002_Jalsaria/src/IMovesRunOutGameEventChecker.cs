/// <summary>
/// Checker for the moves run out event; no members beyond IChecker.
/// </summary>
public interface IMovesRunOutGameEventChecker : IChecker {
}
