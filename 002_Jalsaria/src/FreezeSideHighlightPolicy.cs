/*
 * Highlight policy for the side freeze tool: it highlights every box in the row of the box that is
 * hit.
 */
using System.Collections.Generic;

public class FreezeSideHighlightPolicy : IHighlightPolicy, IFreezeSideHighlightPolicy
{
	public FreezeSideHighlightPolicy()
	{}

	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }

	public List<IDBoxes> GetBoxesToHighlight(IDBoxes boxToHit)
	{
		List<IDBoxes> boxesToHighlight = new List<IDBoxes>();
		int xRow = matrixBoxes.getMatrixRowFromIDBox(boxToHit);
		int CTE_BOXES_PER_RIGA = matrixBoxes.getBoxesPerSide();
		// Columns run from 0 to getBoxesPerSide()-1. With 4 per side and row 2, this yields (2,0),
		// (2,1), (2,2) and (2,3).
		for (int j = 0 ; j < CTE_BOXES_PER_RIGA ; j++)
		{
			boxesToHighlight.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(xRow, j));
		}
		return boxesToHighlight;
	}
}
