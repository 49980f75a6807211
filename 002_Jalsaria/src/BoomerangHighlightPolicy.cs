/*
 * Picks the boxes a boomerang would clear for a hit box: every unfrozen full box in that box's
 * matrix column, across all rows. The result is empty when the hit box itself is not unfrozen and
 * full.
 */
using System.Collections.Generic;

public class BoomerangHighlightPolicy : IHighlightPolicy, IBoomerangHighlightPolicy
{
	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }

	[Inject]
	public IMatrixUtils matrixUtils { get; set; }

	public List<IDBoxes> GetBoxesToHighlight(IDBoxes boxToHit)
	{
		List<IDBoxes> list = new List<IDBoxes>();
		if (matrixUtils.IsUnfreezedFullBoxes(boxToHit))
		{
			int matrixColumnFromIDBox = matrixBoxes.getMatrixColumnFromIDBox(boxToHit);
			int numberOfSides = matrixBoxes.getNumberOfSides();
			for (int i = 0; i < numberOfSides; i++)
			{
				IDBoxes iDBoxFromMatrixCoordinates = matrixBoxes.getIDBoxFromMatrixCoordinates(i, matrixColumnFromIDBox);
				if (matrixUtils.IsUnfreezedFullBoxes(iDBoxFromMatrixCoordinates))
				{
					list.Add(iDBoxFromMatrixCoordinates);
				}
			}
		}
		return list;
	}
}
