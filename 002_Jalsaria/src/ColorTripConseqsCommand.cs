/*
 * Scores a color trip on the side given by the injected TripInfoTO. Points come from the side's
 * box count and multiplier factor; they are added to the score counter and packed with the side
 * and the converted trip color for display on the board.
 */
using strange.extensions.command.impl;

public class ColorTripConseqsCommand : Command {


	[Inject] public TripInfoTO tripInfoTO { get; set; }
	
	[Inject] public IMatrixNumes matrixNumes { get; set; }
	[Inject] public IMatrixMultiplier multiplierMatrix { get; set; }
	[Inject] public IScoreCounter scoreCounter{ get; set; }
	
 	[Inject] public VisualizeScoreOnBoardDDDSignal visualizeScoreOnBoardDDDSignal{ get; set; }

	private PointsOnSideTO pointsOnSideTO;
	private int trisSide;
	private GameColors trisColor;

	[PostConstruct]
	public void postConstructor(){
		getTrisInfo();
		pointsOnSideTO = new PointsOnSideTO();
	}
	
	public override void Execute(){
		
		int trisPoints = calculateTrisPoints();
		scoreCounter.increaseScore(trisPoints);
		packThePointsOnSideTO(trisPoints);

		visualizeScoreOnBoardDDDSignal.Dispatch( pointsOnSideTO );
	}

	private int calculateTrisPoints(){
		int retAmount = 0;
		int boxPerSides = matrixNumes.getBoxesPerSide ();
		int multiplier = multiplierMatrix.getMultiplierFactor(trisSide);

		// E.g. 3 boxes per side and factor 2 give 50 × 3 × 2 = 300. The factor is read when
		// Execute runs, not when the trip was detected.
		retAmount = 50 * boxPerSides * multiplier;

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
	}
}
