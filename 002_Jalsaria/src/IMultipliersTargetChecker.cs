/// <summary>
/// Checker for the multipliers target; no members beyond ITargetChecker.
/// </summary>
public interface IMultipliersTargetChecker : ITargetChecker {
}
