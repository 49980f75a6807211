/*
 * Highlight rule that targets only the hit box itself when matrixUtils.IsUnfreezedFullBoxes
 * accepts it, and otherwise returns an empty list, never null.
 */
using UnityEngine;
using System.Collections.Generic;

public class FullUnfreezedBoxHighlightPolicy: IHighlightPolicy
{
	[Inject]
	public IMatrixUtils matrixUtils {get;set;}

	public List<IDBoxes> GetBoxesToHighlight(IDBoxes boxToHit)
	{
		List<IDBoxes> boxesToHighLight = new List<IDBoxes>();

		if (matrixUtils.IsUnfreezedFullBoxes (boxToHit)) 
		{
			boxesToHighLight.Add (boxToHit);
		} 
		//else NO BOXES TO HIGHLIGHT!!

		return boxesToHighLight;

	}


}
