/*
 * Checks a trip against each sub-target not yet achieved. A match needs a number trip or CNT with
 * exactly the same number, and a matching color or NO_COLOR. Matches are marked as achieved. When
 * every sub-target counts as achieved, whether now or earlier, the whole target is marked
 * achieved.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;

public class TripExactlyOneOfTheseNumbersTargetUpdaterCommand : Command {

	//Models
	[Inject]
	public TripInfoTO trisInfoOrlatoTO { get; set; }

	[Inject]
	public ITripExactlyOneOfTheseNumbersTargetModel tripExactlyOneOfTheseNumbersTargetModel { get; set; }

	public override void Execute()
	{
		if (!tripExactlyOneOfTheseNumbersTargetModel.IsTargetAchieved ()) {
			INumberTripTargetParam[] numberTripParams = tripExactlyOneOfTheseNumbersTargetModel.GetNumberTripTargetParams();

			int counterCheckedThatWereOk = 0;

			for (int i = 0; i < numberTripParams.Length; i++) {
				
				if (!numberTripParams[i].isAchieved ()) {
					
					if (CheckThisTarget (numberTripParams [i])) {
						tripExactlyOneOfTheseNumbersTargetModel.AchieveSottoTarget (numberTripParams [i]);
						counterCheckedThatWereOk++;
					}
				} else 
					counterCheckedThatWereOk++;
			}

			// With sub-targets 3 and 5, a trip of 5 leaves the count at 1 of 2, and a later trip
			// of 3 reaches 2 of 2. An empty array gives 0 == 0, so it is achieved on the first
			// trip.
			if (counterCheckedThatWereOk == numberTripParams.Length) {
				tripExactlyOneOfTheseNumbersTargetModel.AchieveTarget ();
			}

		}
	}

	private bool CheckThisTarget(INumberTripTargetParam param){
		return IsTrisTypeValidForThisTarget () && IsRightNumber (param.GetNumberToTrip ()) && IsRightColor (param.GetColorToTrip ());
	}

	private bool IsTrisTypeValidForThisTarget(){
		return trisInfoOrlatoTO.TrisType == TripTypeFlags.NumberTris || trisInfoOrlatoTO.TrisType == TripTypeFlags.CNT;
	}

	private bool IsRightNumber(int number){
		return trisInfoOrlatoTO.TrisNumber == number;
	}

	private bool IsRightColor(GameColors color){
		return trisInfoOrlatoTO.TrisColor == color || color == GameColors.NO_COLOR;
	}
}
