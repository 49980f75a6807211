/// <summary>
/// Gives the use-all-moves goal its own checker type and adds no members.
/// </summary>
public interface IUseAllMovesTargetChecker : ITargetChecker {
}
