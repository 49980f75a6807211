/// <summary>
/// Gameplay goal test; check returns true when the goal holds.
/// </summary>
public interface IGPGoalChecker {
	bool check();
}
