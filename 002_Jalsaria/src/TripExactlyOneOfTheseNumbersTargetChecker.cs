/*
 * Reports the exactly-one-of-these-numbers target as met only when its model marks the whole
 * target achieved, not one sub-target.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TripExactlyOneOfTheseNumbersTargetChecker : IChecker, ITargetChecker, ITripExactlyOneOfTheseNumbersTargetChecker {

	[Inject]
	public ITripExactlyOneOfTheseNumbersTargetModel tripExactlyOneOfTheseNumbersTargetModel { get; set; }

	public bool check(){
		return tripExactlyOneOfTheseNumbersTargetModel.IsTargetAchieved ();	
	}
}
