/*
 * Scans every side of the board for trips and runs their consequences. For each full side not
 * blocked by the obstacle bag, it dispatches CheckTripOnSideSignal. The color and number checks
 * report back through listeners added at PostConstruct, which OR bits into tripFlag and record the
 * color or number. The flag then selects which consequence signals to raise with a
 * before-snapshot. These are followed by the side-clearing signal, the type-specific announcement
 * with an after-snapshot, level tracking and the local trip state. After all sides, it reports
 * whether any trip happened and removes its listeners.
 */
using strange.extensions.command.impl;
using System;


public class RunTripsOnBoardCommand : Command {

	/// <summary>
	/// Bit flags for the side being checked; they are reset to NoTris after each side so one side's
	/// result does not carry over to the next.
	/// </summary>
	private TripTypeFlags tripFlag;
	private TripInfoTO tripInfoTOBeforeConsequences;
	private int sides;
	private TripInfoTO tripInfoFinale;

	[Inject] public ILocalTripState localTripState{ get; set; }
	[Inject] public IMatrixBoxes matrixBoxes{ get; set; }
	[Inject] public ITripOstacolatorBag tripOstacolatorBag{ get; set; }

	[Inject] public CheckTripOnSideSignal checkTripOnSideSignal{ get; set; }
	
	[Inject] public ColorTripHappenedSignal colorTripHappenedSignal { get; set; }
	[Inject] public NumberTripHappenedSignal numberTripHappenedSignal { get; set; }

	[Inject] public IOrlatorModel orlatorModel{ get; set; }

	[Inject] public GenericTripConseqsSignal genericTripConseqsSignal{ get; set; }
	[Inject] public GenericColorTripConseqsSignal genericColorTripConseqsSignal{ get; set; }
	[Inject] public GenericNumberTripConseqsSignal genericNumberTripConseqsSignal{ get; set; }

	[Inject] public ColorTripConseqsSignal colorTripConseqsSignal{ get; set; }
	[Inject] public NumberTripConseqsSignal numberTripConseqsSignal{ get; set; }
	[Inject] public CNTConseqsSignal cntConseqsSignal{ get; set; }

	[Inject] public BoardStateUpdatedCauseofTripHappenedDDDSignal boardStateUpdatedCauseofTripHappenedDDDSignal { get; set; }

	[Inject] public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoToDCDSignal { get; set; }
	[Inject] public ThisIsColorTripDDDSignal thisIsColorTripDDDSignal { get; set; }
	[Inject] public ThisIsNumberTripDDDSignal thisIsNumberTripDDDSignal { get; set; }
	[Inject] public ThisIsCNTDDDSignal thisIsCNTDDDSignal { get; set; }
	[Inject] public PrivateATripHappenedDDDSignal privateATripHappenedDDDSignal { get; set; }
	[Inject] public PrivateNOTripHappenedDDDSignal privateNOTripHappenedDDDSignal { get; set; }

	[Inject] public ICurrentLevelTrackInfoModel currentLevelTrackInfoModel { get; set; }


	[PostConstruct]
	public void postConstruct(){
		// The side count is read once; the loop in Execute covers indices 0 to sides - 1.
		sides = matrixBoxes.getNumberOfSides();
		tripInfoTOBeforeConsequences = new TripInfoTO();
		resetTripFlags();
		addTrisHappenedListeners();
	}
	
	private void addTrisHappenedListeners(){
		colorTripHappenedSignal.AddListener(onColorTrisHappened);
		numberTripHappenedSignal.AddListener(onNumberTrisHappened);
	}
	
	/// <summary>
	/// Called at the end of Execute so this instance stops reacting to later check results.
	/// </summary>
	private void removerisHappenedListeners(){
		colorTripHappenedSignal.RemoveListener(onColorTrisHappened);
		numberTripHappenedSignal.RemoveListener(onNumberTrisHappened);
	}

	private bool thereAreNOTOstacolators(int currentSide){
		return !tripOstacolatorBag.isSideOstacoled(currentSide);
	}

	private void onColorTrisHappened(GameColors colorTris){
		// Bits are OR-ed, so a side matching both color and number carries both flags.
		tripFlag = tripFlag | TripTypeFlags.ColorTris;
		tripInfoTOBeforeConsequences.TrisColor = colorTris;
	}

	private void onNumberTrisHappened(int numberTris){
		tripFlag = tripFlag | TripTypeFlags.NumberTris;
		tripInfoTOBeforeConsequences.TrisNumber = numberTris;
	}

	private void resetTripFlags(){
		tripFlag = TripTypeFlags.NoTris;
	}
	
	public override void Execute(){


		for(int currentSide=0; currentSide<sides ; currentSide++){
			if (matrixBoxes.isSideFull(currentSide) && thereAreNOTOstacolators(currentSide)) {
				// The checks raised here must report through the listeners before oneTripFlow
				// reads tripFlag.
				checkTripOnSideSignal.Dispatch (currentSide);
				oneTripFlow(currentSide);
			}
		}
		finalOperations();
		removerisHappenedListeners();
	}

	private void oneTripFlow(int currentSide){

		executeAppropriateTripConsequences(currentSide);
		resetTripFlags();
	}



	private void executeAppropriateTripConsequences(int side){
		tripInfoTOBeforeConsequences.TrisSide = side;
		tripInfoTOBeforeConsequences.TrisType = tripFlag;
		// The snapshot replaces the working object, so the consequence signals and the later
		// after-snapshot both build on it.
		tripInfoTOBeforeConsequences = orlatorModel.orlaBeforeTripConsequences(tripInfoTOBeforeConsequences);

		// NoTris does nothing; any flag value not listed throws.
		switch (tripFlag) {
		case TripTypeFlags.ColorTris:
			// The generic multiplier update is dispatched before the scoring signal for the same
			// trip.
			genericColorTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			colorTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			commonTripOperations(side);
			break;
		case TripTypeFlags.NumberTris:
			genericNumberTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			numberTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			commonTripOperations(side);
			break;
		case TripTypeFlags.CNT:
			// A combined trip runs both generic steps, then its own scoring.
			genericColorTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			genericNumberTripConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			cntConseqsSignal.Dispatch (tripInfoTOBeforeConsequences);
			commonTripOperations(side);
			break;
		case TripTypeFlags.NoTris:
			break;
		default:
			throw new System.Exception("NO GOOD TRIS FLAG: " + tripFlag);
		}
	}
	
	private void commonTripOperations(int side){
		// Dispatched after the type-specific consequences, which read the side's numes and factor.
		genericTripConseqsSignal.Dispatch(side);
		dispatchAppropriateThisIsTripSignal();
		// Recorded so finalOperations can tell whether any side produced a trip.
		localTripState.saveLocalTripHappened();	
	}
	
	private void dispatchAppropriateThisIsTripSignal(){
		// Taken after the consequences have run, so it carries the multiplier's new factor and
		// color.
		tripInfoFinale = orlatorModel.orlaAfterTripConsequences(tripInfoTOBeforeConsequences);
		switch (tripFlag) {
			case TripTypeFlags.ColorTris:
				thisIsColorTripDDDSignal.Dispatch(tripInfoFinale);
				TrackColorTrip();
				break;
		case TripTypeFlags.NumberTris:
			thisIsNumberTripDDDSignal.Dispatch(tripInfoFinale);
			TrackNumberTrip();
			break;
		case TripTypeFlags.CNT:
			thisIsCNTDDDSignal.Dispatch(tripInfoFinale);
			TrackTrippastic();
			break;
		default:
			throw new System.Exception("NO GOOD TRIS FLAG: " + tripFlag);
		}
		// Every trip, whatever its type, also goes out on this signal with the after-snapshot; the
		// sound mediator listens to it.
		thisIsTrisInfoOrlatoToDCDSignal.Dispatch(tripInfoFinale);
	}
	
	private void finalOperations(){
		// One of the two private signals is dispatched each time Execute finishes; the
		// board-updated signal follows only when a trip was recorded.
		if(!localTripState.isLocalATripHappened()){
			 privateNOTripHappenedDDDSignal.Dispatch();
		} else {
			privateATripHappenedDDDSignal.Dispatch();
			boardStateUpdatedCauseofTripHappenedDDDSignal.Dispatch();
		}
	}

	private void TrackColorTrip(){
		currentLevelTrackInfoModel.NumberOfColorTrip++;
	}
	
	private void TrackNumberTrip(){
		currentLevelTrackInfoModel.NumberOfNumberTrip++;
	}
	
	private void TrackTrippastic(){
		currentLevelTrackInfoModel.NumberOfTrippastic++;
	}
}
