/// <summary>
/// A goal model holding several number-trip parameters, each of which is a sub-goal that can be
/// marked achieved on its own.
/// </summary>
public interface ITripExactlyOneOfTheseNumbersTargetModel : IGameTargetModel {
	void InitializeNumberTripTargetParams(INumberTripTargetParam[] numberTripTargetParams);
	INumberTripTargetParam[] GetNumberTripTargetParams();
	void AchieveSottoTarget(INumberTripTargetParam sottoTarget);
}
