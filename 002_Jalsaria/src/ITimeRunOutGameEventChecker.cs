/// <summary>
/// Gives the time-ran-out game event its own checker type and adds no members to IChecker.
/// </summary>
public interface ITimeRunOutGameEventChecker : IChecker {
}
