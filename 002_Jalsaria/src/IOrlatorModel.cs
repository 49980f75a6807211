/// <summary>
/// Takes trip info before and after a trip and returns new trip info.
/// </summary>
public interface IOrlatorModel {
	TripInfoTO orlaBeforeTripConsequences(TripInfoTO tripInfoTO);
	TripInfoTO orlaAfterTripConsequences(TripInfoTO tripInfoTOBefore);
}
