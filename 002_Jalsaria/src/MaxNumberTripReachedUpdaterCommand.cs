/*
 * Records a trip's number in IMaxNumberTripReached.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

using strange.extensions.dispatcher.eventdispatcher.api;

public class MaxNumberTripReachedUpdaterCommand : Command {
	[Inject] public TripInfoTO tripInfoTO { get; set; }
	[Inject] public IMaxNumberTripReached maxNumberTripReached { get; set; }
	
	public override void Execute()
	{
		// A NumberTris always overwrites the stored value, even with a smaller number. A CNT
		// overwrites it only when larger, e.g. stored 5 with CNT 4 keeps 5.
		if (tripInfoTO.TrisType == TripTypeFlags.NumberTris || (tripInfoTO.TrisType == TripTypeFlags.CNT && tripInfoTO.TrisNumber > maxNumberTripReached.GetMaxTripNumber ())) {
            this.maxNumberTripReached.SetTripNumber (tripInfoTO.TrisNumber);
		}
	}
	
}
