/*
 * Applies the scoring and side effects of a combined color-and-number trip on one side, using the
 * TripInfoTO injected into the command. The trip's side, color and number are cached at
 * PostConstruct, which runs after injection. Execute first marks the trip as happening in the GNT
 * model. It then adds points computed from the multiplier factor before it changes, and raises
 * that side's multiplier by two, announcing the change one step at a time. Finally it shows the
 * points, handles the gate element, and dispatches the NG and coins signals.
 */
using strange.extensions.command.impl;
using ObreMex.SuperInvoke;

public class CNTConseqsCommand : Command {
	/// <summary>
	/// Number of one-step factor announcements queued by IncreaseMutliplier. It must equal the
	/// count of silent increase calls made there, so keep the two in step.
	/// </summary>
	private const int MultiplierIncrease = 2;

	[Inject] public TripInfoTO tripInfoTO { get; set; }
	
	[Inject] public IMatrixNumes matrixNumes { get; set; }
	[Inject] public IMatrixMultiplier matrixMultiplier { get; set; }
	[Inject] public IScoreCounter scoreCounter{ get; set; }
	[Inject] public ICurrentLevelInfoModel currentLevelInfoModel{ get; set; }
	
 	[Inject] public VisualizeScoreOnBoardDDDSignal visualizeScoreOnBoardDDDSignal{ get; set; }
	
 	[Inject] public ModifyNGCauseofCNTSignal modifyNGCauseofCNTSignal{ get; set; }

	[Inject] public DeAllowMTsForTheseMovesDCDSignal deAllowMTsForTheseMovesDcdSignal { get; set; }
	[Inject] public GenerateNextElementSignal generateNextElementSignal { get; set; }

	[Inject] public DestroyElementInGateSignal destroyElementInGateSignal { get; set; }


	private PointsOnSideTO pointsOnSideTO;
	private int trisSide;
	private GameColors trisColor;
	private int trisNumber;

 	[Inject] public CoinsManagerOperationsDDDSignal coinsManagerOperationsDDDSignal{ get; set; }
 	[Inject] public MultiplierFactorChangedDCDSignal multiplierFactorChangedDcdSignal{ get; set; }
	[Inject]  public IGateModel gateModel { get; set; }
	[Inject]  public IGNTModel gntModel{ get; set; }

	[PostConstruct]
	public void Postor(){
		getTrisInfo();
		pointsOnSideTO = new PointsOnSideTO();
	}
	
	public override void Execute()
	{
		gntModel.gntIsHappening_ON();
		
		// The trip number is normalized for scoring only; the raw number is what goes to the NG
		// signal below.
		int trisPoints = calculatePointsCNT (currentLevelInfoModel.NormalizeNumeNumber(trisNumber));
		scoreCounter.increaseScore(trisPoints);
		packThePointsOnSideTO(trisPoints);
		// Runs after scoring, so the points use the factor from before this trip's increase.
		IncreaseMutliplier();

		visualizeScoreOnBoardDDDSignal.Dispatch( pointsOnSideTO );
        
        Check4DeallowMTNowOrNextTurn();
        
		modifyNGCauseofCNTSignal.Dispatch(trisNumber);
		
		coinsManagerOperationsDDDSignal.Dispatch(new CoinsManagerTO (IDCoinsManagerOperation.CNT_CONSEQ, trisSide));
	}

	private void Check4DeallowMTNowOrNextTurn(){
		deAllowMTsForTheseMovesDcdSignal.Dispatch(1);
        // When the gate holds an MT, it is destroyed and the next element is generated right away.
        if (gateModel.isThereMT()) {
            destroyElementInGateSignal.Dispatch();
            generateNextElementSignal.Dispatch();
        }
	}

	/// <summary>
	/// Points are normalized number × boxes per side × 100 × the side's current factor; e.g. 3 × 3
	/// × 100 × 2 = 1800.
	/// </summary>
	private int calculatePointsCNT( int nurmalizedNumeNumber){
		int retAmount = 0;
		int boxPerSides = matrixNumes.getBoxesPerSide ();
		int multiplier = matrixMultiplier.getMultiplierFactor(trisSide);
		retAmount = nurmalizedNumeNumber * boxPerSides * 100 * multiplier;
		
		return retAmount;
	}

	private void packThePointsOnSideTO(int points){
		pointsOnSideTO.TrisPoints = points;
		pointsOnSideTO.TrisColor = (UnityEngine.Color32)ColorBijector.getRGBColorFromGameColor(trisColor);
		pointsOnSideTO.TrisSide = trisSide;
	}

	private void getTrisInfo(){
		trisSide = tripInfoTO.TrisSide;
		trisColor = tripInfoTO.TrisColor;
		trisNumber = tripInfoTO.TrisNumber;
	}
	
 	private void IncreaseMutliplier()
	{
		// Captured before the two increases so the queued announcements can count up from it.
		int initialMultFactor = matrixMultiplier.getMultiplierFactor (tripInfoTO.TrisSide);

		matrixMultiplier.increaseMultiplierFactorWithoutTellTheWorld (tripInfoTO.TrisSide);
		matrixMultiplier.increaseMultiplierFactorWithoutTellTheWorld (tripInfoTO.TrisSide);

		ISuperInvokeSequence multIncreaseOneAtTheTime = SuperInvoke.CreateSequence();

		for (int i = 0; i < MultiplierIncrease;  i++) {
			int side = tripInfoTO.TrisSide;
			// A fresh MultiplierInfoTO is made on each iteration, so each queued lambda keeps its
			// own factor instead of sharing the last one.
			MultiplierInfoTO tempMultTo = new MultiplierInfoTO();
			tempMultTo.Side = side;
			tempMultTo.MColor = matrixMultiplier.getMultiplierColor (side);
			// Step values are the initial factor plus 1, then plus 2; starting from 3, listeners
			// are told 4, then 5.
			tempMultTo.Factor = initialMultFactor + i + 1;
			multIncreaseOneAtTheTime.AddMethod(() => multiplierFactorChangedDcdSignal.Dispatch(tempMultTo), .2f );
		}
		multIncreaseOneAtTheTime.Run(.1f);
	}
}
