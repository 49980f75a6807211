/*
 * Checks one side of the board for a prime tris: it reads every nume on the injected side and
 * dispatches PrimeTrisHappenedSignal with their shared number when both checks pass.
 */
using strange.extensions.command.impl;

public class PrimeTrisCheckerCommand : Command {
	[Inject]
	public int sideToCheck {get;set;}
	[Inject]
	public IMatrixNumes matrixNumes {get;set;}
	[Inject]
	public PrimeTrisHappenedSignal primeTrisHappenedSignal {get;set;}

	private NumeModel[] numesInSide;
	private int pivotNumber;

	public override void Execute ()
	{
		
		numesInSide = matrixNumes.getAllNumesFromSide (sideToCheck);
		if (allNumbersInSideAreEqual () && numbersArePrime()) {
			primeTrisHappenedSignal.Dispatch (pivotNumber);
		}

	}
				


	/// <summary>
	/// Uses the first nume's number as the pivot; a pivot of -1 fails at once. Otherwise the loop
	/// stops at the first mismatch, so numbers 7, 7, 7 pass with pivot 7 while 7, 7, 5 fail. An
	/// empty side would throw on the first index.
	/// </summary>
	private bool allNumbersInSideAreEqual(){
		bool allNumbersAreEquals = true;
		int i = 1;
		pivotNumber = numesInSide [i - 1].Number;
		if (pivotNumber == -1) {
			allNumbersAreEquals = false;
		}
		for (; allNumbersAreEquals && i<numesInSide.Length; i++) {
			if (pivotNumber != numesInSide [i].Number) {
				allNumbersAreEquals = false;
			}
		} 
		return allNumbersAreEquals;
	}

	private bool numbersArePrime(){
		bool isPrime = false;
		return isPrime;
	}

}
