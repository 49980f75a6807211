/*
 * Reports the at-least-this-number target as met exactly when its model says it is achieved.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TripAtLeastThisNumberTargetChecker : IChecker, ITargetChecker, ITripAtLeastThisNumberTargetChecker {

	[Inject]
	public ITripAtLeastThisNumberTargetModel tripAtLeastThisNumberTargetModel { get; set; }

	public bool check(){
		return tripAtLeastThisNumberTargetModel.IsTargetAchieved ();	
	}
}
