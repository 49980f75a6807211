/// <summary>
/// Marks a checker as a goal checker and adds no members to IChecker.
/// </summary>
public interface ITargetChecker : IChecker {
}
