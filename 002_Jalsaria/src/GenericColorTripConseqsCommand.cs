/*
 * Updates a side's multiplier after a trip that involves color. The color and factor are read at
 * PostConstruct. Execute then does one of three things: a colorless multiplier adopts the trip
 * color, a matching color raises the factor, and a different color replaces the current one.
 */
using strange.extensions.command.impl;

public class GenericColorTripConseqsCommand : Command
{
	[Inject] public TripInfoTO tripInfoTO { get; set; }
	[Inject] public IMatrixMultiplier matrixMultiplier { get; set; }
	
	private GameColors multiplierColor;
	private int multiplierFactor;
	private const bool REGOLA_RIPARTI_DA_2 = true;

	[PostConstruct]
	public void postCtor(){
		multiplierColor = matrixMultiplier.getMultiplierColor(tripInfoTO.TrisSide);
		multiplierFactor = matrixMultiplier.getMultiplierFactor(tripInfoTO.TrisSide);
	}

	public override void Execute ()
	{
		multiplierOperations();
	}
	
	private void multiplierOperations(){
		if(multiplierColor == GameColors.NO_COLOR){
			// A multiplier with no color takes the trip's color and gets one increment.
			matrixMultiplier.setMultiplierColor (tripInfoTO.TrisSide, tripInfoTO.TrisColor);
			matrixMultiplier.increseMultiplierFactor (tripInfoTO.TrisSide);
		}else if(tripInfoTO.TrisColor == multiplierColor){
			matrixMultiplier.increseMultiplierFactor (tripInfoTO.TrisSide);
		} else {
			matrixMultiplier.setMultiplierColor (tripInfoTO.TrisSide, tripInfoTO.TrisColor);
			if( tripInfoTO.TrisType != TripTypeFlags.CNT  ){ // se il tipo tris= CNT vuol dire event MANDALORIAN!  Bisogna non toccare il manarino
				cambiaFactorSeColoreDiverso();
			} else {
				// For CNT trips the color changes, but the current factor is written back
				// unchanged.
				matrixMultiplier.setMultiplierFactor(tripInfoTO.TrisSide ,matrixMultiplier.getMultiplierFactor(tripInfoTO.TrisSide));
			}
		}
	}
	
	private void cambiaFactorSeColoreDiverso(){
		// A color change on a trip that is not CNT restarts the factor at 2.
		matrixMultiplier.setMultiplierFactor(tripInfoTO.TrisSide , 2 );
	}
	
	private void CNT_operations(){
		
	}
}
