/// <summary>
/// A multiplier parameter that a target can mark as achieved.
/// </summary>
public interface IMultiplierTargetParam : IMultiplierParameter {
	void SetAsAchieved();
	bool IsAchieved();
}
