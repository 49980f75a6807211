/*
 * Marks the at-least-this-number target achieved when a trip qualifies. A qualifying trip is a
 * number trip or CNT whose number is at least the target and whose color matches, or whose target
 * color is NO_COLOR. Once achieved, later trips change nothing.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TripAtLeastThisNumberTargetUpdaterCommand : Command {

	//Models
	[Inject]
	public TripInfoTO trisInfoOrlatoTO { get; set; }

	[Inject]
	public ITripAtLeastThisNumberTargetModel tripAtLeastThisNumberModel { get; set; }

	public override void Execute()
	{
		if (!tripAtLeastThisNumberModel.IsTargetAchieved ()) {
			INumberTripTargetParam numberTripTargetParam = tripAtLeastThisNumberModel.GetNumberTripParams();

			if (IsTrisTypeValidForThisTarget () && IsRightNumber (numberTripTargetParam.GetNumberToTrip ()) && IsRightColor (numberTripTargetParam.GetColorToTrip ())) {
				tripAtLeastThisNumberModel.AchieveTarget ();
			}
		}
	}

	private bool IsTrisTypeValidForThisTarget(){
		return trisInfoOrlatoTO.TrisType == TripTypeFlags.NumberTris || trisInfoOrlatoTO.TrisType == TripTypeFlags.CNT;
	}

	private bool IsRightNumber(int targetNumber){
		// Inclusive: with target 4, a trip of 5 or 4 counts and a trip of 3 does not.
		return trisInfoOrlatoTO.TrisNumber >= targetNumber;
	}

	private bool IsRightColor(GameColors targetColor){
		return trisInfoOrlatoTO.TrisColor == targetColor || targetColor == GameColors.NO_COLOR;
	}
}
