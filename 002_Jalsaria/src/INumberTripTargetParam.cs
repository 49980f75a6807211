/// <summary>
/// A number and a colour to trip, with an achieved flag.
/// </summary>
public interface INumberTripTargetParam {
	int GetNumberToTrip();
	GameColors GetColorToTrip();
	void SetAsAchieved();
	bool isAchieved();
}
