/// <summary>
/// Checker for the board full game event; no members beyond IChecker.
/// </summary>
public interface IBoardFullGameEventChecker : IChecker {
}
