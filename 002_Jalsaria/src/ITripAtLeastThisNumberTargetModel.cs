/// <summary>
/// A goal model whose number-trip parameters are set through initializeNumberToTrip and then read
/// back.
/// </summary>
public interface ITripAtLeastThisNumberTargetModel : IGameTargetModel {
	void initializeNumberToTrip(INumberTripTargetParam param);
	INumberTripTargetParam GetNumberTripParams();
}
