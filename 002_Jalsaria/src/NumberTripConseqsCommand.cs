/*
 * Scores a number trip on the injected side. Execute marks the trip in the GNT model and adds
 * points from the normalized number, the nume count and the current factor. It clears the side's
 * multiplier if its factor is above 1, then shows the points in the fixed score-text color and
 * dispatches the NG and coins signals with the raw number and side.
 */
using strange.extensions.command.impl;


public class NumberTripConseqsCommand : Command
{
	[Inject] public TripInfoTO tripInfoTO { get; set; }
	
	[Inject] public IMatrixNumes matrixNumes { get; set; }
	[Inject] public IMatrixMultiplier matrixMultiplier { get; set; }
	[Inject] public IScoreCounter scoreCounter{ get; set; }
	[Inject] public ICurrentLevelInfoModel currentLevelInfoModel{ get; set; }
	
 	[Inject] public VisualizeScoreOnBoardDDDSignal visualizeScoreOnBoardDDDSignal{ get; set; }
	
 	[Inject] public ModifyNGCauseofNumberTrisSignal modifyNGCauseofNumberTrisSignal{ get; set; }
	
	
	[Inject] public IGNTModel gntModel{ get; set; }
 	[Inject] public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal{ get; set; }

	private MultiplierInfoTO multiplierInfoTO;
	private PointsOnSideTO pointsOnSideTO;
	private int trisSide;
	private int trisNumber;


	
	[PostConstruct]
	public void postConstructor(){
		getTrisInfo();
		multiplierInfoTO = new MultiplierInfoTO ();
		multiplierInfoTO.Side = trisSide;
		pointsOnSideTO = new PointsOnSideTO();
	}
	
	public override void Execute ()
	{
		gntModel.gntIsHappening_ON();

		int trisPoints = calculateTrisPoints (currentLevelInfoModel.NormalizeNumeNumber(trisNumber));
		scoreCounter.increaseScore(trisPoints);
		// The reset comes after scoring, so these points still use the factor.
		checkMultiplier ();
		packThePointsOnSideTO(trisPoints);

		visualizeScoreOnBoardDDDSignal.Dispatch( pointsOnSideTO );
		
		modifyNGCauseofNumberTrisSignal.Dispatch(trisNumber);
		
		coinsManagerOperationsDDDSignal.Dispatch(new CoinsManagerTO (IDCoinsManagerOperation.NUMBER_TRIP_CONSEQ, trisSide));
	}

	private int calculateTrisPoints( int normalizedNumeNumber){

		int retAmount = 0;
		NumeModel[] numesInSide = matrixNumes.getAllNumesFromSide(trisSide);
		int multiplier = matrixMultiplier.getMultiplierFactor(trisSide);

		// E.g. normalized number 2, factor 1 and 3 numes give 2 × 50 × 1 × 3 = 300. The side must
		// still hold its numes here; the runner raises the side-clearing signal only after this
		// step.
		retAmount += normalizedNumeNumber * 50 * multiplier * numesInSide.Length;

 
		return retAmount;
	}

	private void checkMultiplier(){
		int multiplier = matrixMultiplier.getMultiplierFactor(trisSide);
		// A factor of 1 is left alone; anything higher resets both color and factor.
		if( multiplier > 1 ){
			matrixMultiplier.resetMultiplierColorAndFactor(trisSide);
		}
	}

	
	
	private void packThePointsOnSideTO(int points){
		pointsOnSideTO.TrisPoints = points;
		pointsOnSideTO.TrisColor = ColorBijector.colorForTrisScoreText;
		pointsOnSideTO.TrisSide = trisSide;
	}

	private void getTrisInfo(){
		trisSide = tripInfoTO.TrisSide;
		trisNumber = tripInfoTO.TrisNumber;
	}
}
