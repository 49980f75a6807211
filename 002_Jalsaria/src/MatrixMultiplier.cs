/*
 * Keeps one row of multiplier models (factor and color) per side and broadcasts changes to them.
 * Every write loops over all boxesPerSide columns of a row, so the getters and the payload builder
 * read column 0 as the value for the whole side. The factor setters and the color setter refill
 * multiplierInfoTO from column 0 and then dispatch the factor-changed or color-changed signal.
 * resetMultiplierColorAndFactor dispatches the reset signal with only the side index.
 * increaseMultiplierFactorWithoutTellTheWorld, resetMultiplierFactor and resetMultiplierColor
 * change the data without dispatching anything. The signals are property-injected, so the
 * dispatching methods need injection to have finished before they are called.
 */
using strange.extensions.signal.impl;



public class MatrixMultiplier : MatrixBase, IMatrixMultiplier
{
	private MultiplierModel[,] matrixMultiplier;

	private MultiplierInfoTO multiplierInfoTO;

	public MatrixMultiplier(){
		// The array is passed by ref so the base-class helper can assign it before any getter or
		// setter indexes it.
		this.inizializeMatrix<MultiplierModel>(ref matrixMultiplier);
	}

	#region Signals

	[Inject]
	public MultiplierFactorChangedDCDSignal multiplierFactorChangedDcdSignal { get; set; }
	
	[Inject]
	public MultiplierColorChangedDDDSignal multiplierColorChangedDDDSignal { get; set; }

	[Inject]
	public MultiplierResettedDDDSignal multiplierResettedDDDSignal { get; set; }

	#endregion

	void collectMultiplierInfoTO (int side){
		// A fresh object is built on every dispatch, so a listener that keeps an earlier payload
		// does not see it change later.
		multiplierInfoTO = new MultiplierInfoTO ();
		multiplierInfoTO.Side = side;
		multiplierInfoTO.Factor = matrixMultiplier [side, 0].Factor;
		multiplierInfoTO.MColor = matrixMultiplier [side, 0].MColor;
	}

	public int getMultiplierFactor (IDSides idSide){
		return this.matrixMultiplier [(int)idSide, 0].Factor; 
	}

	public int getMultiplierFactor (int side){
		return this.matrixMultiplier [side, 0].Factor;
	}

	public void setMultiplierFactor (IDSides idSide, int factor){
		setMultiplierFactor ((int) idSide, factor);
	}

	public void setMultiplierFactor (int side, int factor){
		for (int pM = 0; pM < this.boxesPerSide; pM++) {
			// Only the upper bound is enforced: a factor of 14 is stored as 10, while 0 or a
			// negative value is stored as given.
			if (factor > 10) {
				this.matrixMultiplier [side, pM].Factor = 10;
			} else {
				this.matrixMultiplier [side, pM].Factor = factor;
			}
		}
		collectMultiplierInfoTO (side);
		multiplierFactorChangedDcdSignal.Dispatch (multiplierInfoTO);
	}

	public void increseMultiplierFactor (int side){		

		for (int pM = 0; pM<this.boxesPerSide; pM++) {
			this.matrixMultiplier [side, pM].increaseFactor ();

			// increaseFactor adds 1, and the cap pulls it back: a side already at 10 goes to 11
			// and then back to 10, and the signal still fires with 10.
			if (this.matrixMultiplier [side, pM].Factor > 10) {
				this.matrixMultiplier [side, pM].Factor = 10;
			}
		}
		collectMultiplierInfoTO (side);
		multiplierFactorChangedDcdSignal.Dispatch (multiplierInfoTO);
	}

	public void increaseMultiplierFactorWithoutTellTheWorld(int side){		
		
		for (int pM = 0; pM<this.boxesPerSide; pM++) {
			this.matrixMultiplier [side, pM].increaseFactor ();
			
			if (this.matrixMultiplier [side, pM].Factor > 10) {
				this.matrixMultiplier [side, pM].Factor = 10;
			}
		}
	}

	public void decreaseMultiplierFactor (IDSides idSide){
		decreaseMultiplierFactor ((int) idSide);
	} 

	public void decreaseMultiplierFactor (int side){
		
		for (int pM = 0; pM < this.boxesPerSide; pM++) {
				// There is no lower bound here, so a side at 1 drops to 0 and keeps going down on
				// later calls.
				this.matrixMultiplier [side, pM].decreaseFactor ();
		}

		collectMultiplierInfoTO (side);
		multiplierFactorChangedDcdSignal.Dispatch (multiplierInfoTO);
	}

	/// <summary>
	/// resetFactor puts every box back to 1 but dispatches no signal; resetMultiplierColorAndFactor
	/// is the path that notifies listeners.
	/// </summary>
	public void resetMultiplierFactor (int side){
		
		for (int pM = 0; pM < this.boxesPerSide; pM++) {
				this.matrixMultiplier [side, pM].resetFactor ();
		}
	}

	public GameColors getMultiplierColor (int side){
		return this.matrixMultiplier [side, 0].MColor;
	}

	public void setMultiplierColor (int side, GameColors mColor){
		
		for (int pM = 0; pM<this.boxesPerSide; pM++) {
				this.matrixMultiplier [side, pM].MColor = mColor;
		}

		collectMultiplierInfoTO (side);
		multiplierColorChangedDDDSignal.Dispatch (multiplierInfoTO);
	}

	public void resetMultiplierColor (int side){
		
		for (int pM = 0; pM < this.boxesPerSide; pM++) {
				this.matrixMultiplier [side, pM].MColor = GameColors.NO_COLOR;
		}
	}

	public void resetMultiplierColorAndFactor(IDSides side){
		resetMultiplierColorAndFactor ((int)side);
	}

	public void resetMultiplierColorAndFactor (int side){
		resetMultiplierColor (side);
		resetMultiplierFactor (side);
		// Only the side index is sent, so each listener decides for itself how to reset its
		// visuals.
		multiplierResettedDDDSignal.Dispatch (side);
	}
}
