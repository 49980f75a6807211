/// <summary>
/// Checker for the reach-at-least-a-number target; nothing beyond ITargetChecker.
/// </summary>
public interface IShowAstLeastThisNumberTargetChecker : ITargetChecker {
}
