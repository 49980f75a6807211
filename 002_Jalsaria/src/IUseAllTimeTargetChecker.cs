/// <summary>
/// Gives the use-all-time goal its own checker type and adds no members.
/// </summary>
public interface IUseAllTimeTargetChecker : ITargetChecker {
}
