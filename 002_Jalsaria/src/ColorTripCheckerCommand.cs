/*
 * Checks whether every nume on the injected side has the same color and, if so, dispatches
 * ColorTripHappenedSignal with that color. The pivot is the first nume's color, and NO_COLOR there
 * means no trip.
 */
using strange.extensions.command.impl;

public class ColorTripCheckerCommand : Command{
	[Inject] public int sideToCheck{ get; set; }
	[Inject] public IMatrixNumes matrixNumes{ get; set; }
	[Inject] public ColorTripHappenedSignal colorTrisHappenedSignal{ get; set; }


	NumeModel[] numesInSide;
	GameColors pivotColor;


	public override void Execute(){
		numesInSide = matrixNumes.getAllNumesFromSide(sideToCheck);
		if(allColorsInSideAreEqual()){
			colorTrisHappenedSignal.Dispatch(pivotColor);
		}
	}

	private bool allColorsInSideAreEqual(){
		bool retBool = true; 
		int i=1;
		// Index 0 is read unconditionally, so the side needs at least one nume. For example, RED,
		// RED, RED dispatches RED, while RED, BLUE, RED stops the loop at index 1.
		pivotColor = numesInSide[i-1].Color;
		if(pivotColor == GameColors.NO_COLOR)retBool=false;

		for(; retBool && i<numesInSide.Length; i++ ){
			if( pivotColor != numesInSide[i].Color ){
				retBool = false;
			}
		}		
		return retBool;
	}
}
