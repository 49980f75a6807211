/// <summary>
/// Gives the trip-at-least-this-number goal its own checker type and adds no members.
/// </summary>
public interface ITripAtLeastThisNumberTargetChecker : ITargetChecker {
}
