/// <summary>
/// Gives the trip-exactly-one-of-these-numbers goal its own checker type and adds no members.
/// </summary>
public interface ITripExactlyOneOfTheseNumbersTargetChecker : ITargetChecker {
}
