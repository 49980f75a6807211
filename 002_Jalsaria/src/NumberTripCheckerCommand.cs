using strange.extensions.command.impl;

/// <summary>
/// Announces a number trip when every nume on the side carries the same number other than -1.
/// </summary>
public class NumberTripCheckerCommand : Command{
	[Inject] public int sideToCheck{ get; set; }
	[Inject] public IMatrixNumes matrixNumes{ get; set; }
	[Inject] public NumberTripHappenedSignal numberTrisHappenedSignal{ get; set; }	
	
	
	NumeModel[] numesInSide;
	int aNumberInTheSide;

	public override void Execute(){
		numesInSide = matrixNumes.getAllNumesFromSide(sideToCheck);
		if(allNumbersInSideAreEqual()){
			numberTrisHappenedSignal.Dispatch(aNumberInTheSide);
		}
	}

	private bool allNumbersInSideAreEqual(){
		bool retBool = true;
		// Alcune operazioni non possono essere fatte affidandosi al coontrollo sequenziale fattibile nei ciclo successivo. Ad esempi
		// se tutti i numeri sono -1 in un side otteniamo un falso positivo.
		aNumberInTheSide = numesInSide[numesInSide.Length-1].Number; 
		// -1 marks a missing number; without this check a side of all -1 would count as a trip.
		if(aNumberInTheSide==-1) retBool=false;
 		
		// Starts from 0, so the reference element is compared with itself too.
		for( int i = 0; retBool && i<numesInSide.Length; i++){
			if(aNumberInTheSide != numesInSide[i].Number){
				retBool = false;
			}
		}
		return retBool;
	}
}
