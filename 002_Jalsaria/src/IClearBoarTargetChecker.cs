/// <summary>
/// Marker over ITargetChecker; it declares no members of its own.
/// </summary>
public interface IClearBoarTargetChecker : ITargetChecker {
}
