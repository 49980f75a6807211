/*
 * The target holds while the time model's over flag is set; AddSeconds clears that flag.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class UseAllTimeTargetChecker : IChecker, ITargetChecker, IUseAllTimeTargetChecker {
	
	[Inject]
	public ITimeModel timeModel { get; set; }

	public bool check(){
		return timeModel.IsTimeOver ();
	}
}
