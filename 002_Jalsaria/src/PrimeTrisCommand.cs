/*
 * Scores a prime tris on one side and then clears that side's multiplier. Points are counted per
 * nume in the side, and a nume whose color matches the side's multiplier color is multiplied by
 * the factor.
 */
using strange.extensions.command.impl;

public class PrimeTrisCommand : Command {
	[Inject]
	public TripInfoTO tripInfoTO { get; set;}
	[Inject]
	public IMatrixNumes matrixNumes { get; set;}
	[Inject]
	public IMatrixMultiplier matrixMultiplier { get; set;}
	[Inject]
	public IScoreCounter scoreCounter { get; set;}

	private MultiplierInfoTO multiplierInfoTO;
	private int trisSide;
	private int trisNumber;

	/// <summary>
	/// Runs after injection, so tripInfoTO is already set when the side and number are read.
	/// </summary>
	[PostConstruct]
	public void postConstructor(){
		getTrisInfo ();
		multiplierInfoTO = new MultiplierInfoTO ();
		multiplierInfoTO.Side = trisSide;
	}


	public override void Execute ()
	{
		// Scoring runs before checkMultiplier, so the factor is applied before it is reset.
		int pointsToAdd = calculatePoints ();
		scoreCounter.increaseScore (pointsToAdd);
		checkMultiplier ();

	}

	private int calculatePoints(){
		int totalPoints = 0;
		NumeModel[] numesInTheTris = matrixNumes.getAllNumesFromSide (trisSide);
		GameColors multiplierColor = matrixMultiplier.getMultiplierColor(trisSide);
		int multiplierFactor = matrixMultiplier.getMultiplierFactor (trisSide);
		// For example, tris number 5 on 3 boxes, two of them matching with factor 3, give 1500 +
		// 1500 + 500 = 3500.
		for (int i = 0; i<numesInTheTris.Length; i++) {
			if (numesInTheTris [i].Color == multiplierColor) {
				totalPoints += trisNumber * 100 * multiplierFactor;
			} else {
				totalPoints += trisNumber * 100;
			}
		}
		return totalPoints;
	}

	private void checkMultiplier(){
		int multiplierFactor = matrixMultiplier.getMultiplierFactor (trisSide);
		// A factor of 1 or less leaves the side's multiplier untouched.
		if (multiplierFactor > 1) {
			matrixMultiplier.resetMultiplierColorAndFactor (trisSide);
		}	
			
	}

	private void getTrisInfo(){
		trisSide = tripInfoTO.TrisSide;	
		trisNumber = tripInfoTO.TrisNumber;
	}

}
