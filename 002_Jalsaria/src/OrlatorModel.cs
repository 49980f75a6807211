/*
 * Builds snapshots of a trip for later listeners. Before consequences, it returns a new TripInfoTO
 * built from the given one, adding the side's numes and the multiplier's factor and color. After
 * consequences, it returns another with the multiplier's state at that point.
 * RunTripsOnBoardCommand calls the two methods in that order, around the consequence signals.
 */
using strange.extensions.injector.api;

public class OrlatorModel : IOrlatorModel {

	[Inject] public IMatrixNumes matrixNumes { get; set; }
	[Inject] public IMatrixMultiplier matrixMultiplier { get; set; }

	public OrlatorModel(){
	}

	public TripInfoTO orlaBeforeTripConsequences(TripInfoTO tripInfoTO){
		TripInfoTO tempTripInfoTO = new TripInfoTO(tripInfoTO);
	
		// Read before consequences run, while the side still holds its numes.
		tempTripInfoTO.setNumesInSide(matrixNumes.getAllNumesFromSide(tripInfoTO.TrisSide));
		tempTripInfoTO.MultiplierStateBeforeTris.Factor = matrixMultiplier.getMultiplierFactor(tripInfoTO.TrisSide);
		tempTripInfoTO.MultiplierStateBeforeTris.MColor = matrixMultiplier.getMultiplierColor(tripInfoTO.TrisSide);
	
		return tempTripInfoTO;	
	}
	
	
	public TripInfoTO orlaAfterTripConsequences(TripInfoTO tripInfoTOBefore){

		TripInfoTO tripInfoTO = new TripInfoTO(tripInfoTOBefore);
		tripInfoTO.MultiplierStateAfterTris.Factor = matrixMultiplier.getMultiplierFactor(tripInfoTOBefore.TrisSide);
		tripInfoTO.MultiplierStateAfterTris.MColor = matrixMultiplier.getMultiplierColor(tripInfoTOBefore.TrisSide);
		return tripInfoTO;
	}
	
	
	
}
