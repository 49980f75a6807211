/*
 * Awards points for a color prime tris: the tris side and number come from the injected
 * TripInfoTO, the multiplier factor for that side comes from IMatrixMultiplier, and the result
 * goes to the score counter.
 */
using strange.extensions.command.impl;

public class ColorPrimeTrisCommand : Command {
	[Inject]
	public TripInfoTO tripInfoTO { get; set;}
	[Inject]
	public IMatrixNumes matrixNumes { get; set;}
	[Inject]
	public IMatrixMultiplier matrixMultiplier { get; set;}
	[Inject]
	public IScoreCounter scoreCounter { get; set;}

	private int trisSide;
	private int trisNumber;

	/// <summary>
	/// Runs after injection, so tripInfoTO is already set when its values are copied.
	/// </summary>
	[PostConstruct]
	public void postConstructor(){
		getTrisInfo ();
	}



	public override void Execute ()
	{
		int pointsToAdd = calculateTrisPoints ();
		scoreCounter.increaseScore (pointsToAdd);
	}

	private int calculateTrisPoints(){
		int totalPoints = 0;
		int boxesPerSide = matrixNumes.getBoxesPerSide ();
		int multiplierFactor = matrixMultiplier.getMultiplierFactor (trisSide);
		// For example, tris number 3, 3 boxes per side and factor 2 give 3 * 3 * 150 * 2 = 2700.
		totalPoints = trisNumber * boxesPerSide * 150 * multiplierFactor;
		return totalPoints;

	}

	private void getTrisInfo(){
		trisSide = tripInfoTO.TrisSide;	
		trisNumber = tripInfoTO.TrisNumber;
	}

}
