/*
 * Highlight rule that returns every box on the hit box's side listed by
 * GetUnfreezedFullBoxesFromThisSide when matrixUtils accepts the hit box, and otherwise an empty
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SideHighlightPolicy : IHighlightPolicy
{
	[Inject]
	public IMatrixUtils matrixUtils {get;set;}

	public List<IDBoxes> GetBoxesToHighlight(IDBoxes boxToHit)
	{
		List<IDBoxes> boxesToHighLight = new List<IDBoxes>();
		if (matrixUtils.IsUnfreezedFullBoxes (boxToHit)) 
		{
			IDSides sideToHighLight = matrixUtils.GetIdSide(boxToHit);
			boxesToHighLight = matrixUtils.GetUnfreezedFullBoxesFromThisSide (sideToHighLight);

		} //else NO BOXES TO HIGHLIGHT!!

		return boxesToHighLight;
	}




}
