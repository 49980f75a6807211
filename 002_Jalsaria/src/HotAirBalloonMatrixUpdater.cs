/*
 * Clears one whole row of the board for the hot air balloon. Every box in row sideToHit that is
 * full and not freezed loses its nume and becomes unfilled, while empty and freezed boxes are
 * skipped. The second overload does the same and also returns the ids of the boxes it cleared, in
 * column order.
 */
using System.Collections.Generic;

public class HotAirBalloonMatrixUpdater : IHotAirBalloonMatrixUpdater
{
	public void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int sideToHit) {
		for (int i = 0; i < matrixBoxes.getBoxesPerSide (); i++) {
            if (!matrixBoxes.isBoxFull (sideToHit, i) || matrixFreeze.isBoxFreezed (sideToHit, i)){
                continue;
            }
            
            matrixNumes.deleteNume (sideToHit, i);
	        matrixBoxes.unfillBox (sideToHit, i);
			    
		}
	}
	
    public void UsePowerInMatrix (IMatrixNumes matrixNumes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, int sideToHit, out List<IDBoxes> unfilledBoxes)
    {
        // This is always a new list, and it stays empty when nothing was cleared.
        unfilledBoxes = new List<IDBoxes> ();
		for (int i = 0; i < matrixBoxes.getBoxesPerSide (); i++) {
            if (!matrixBoxes.isBoxFull (sideToHit, i) || matrixFreeze.isBoxFreezed (sideToHit, i)){
                continue;
            }
                
            matrixNumes.deleteNume (sideToHit, i);
            matrixBoxes.unfillBox (sideToHit, i);
            
            unfilledBoxes.Add (matrixBoxes.getIDBoxFromMatrixCoordinates (sideToHit, i));
		}
    }
}
