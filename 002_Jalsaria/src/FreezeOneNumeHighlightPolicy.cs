/*
 * Highlight policy for the single freeze tool: only the box that is hit is highlighted.
 */
using System.Collections.Generic;

public class FreezeOneNumeHighlightPolicy : IHighlightPolicy, IFreezeOneNumeHighlightPolicy
{
	public FreezeOneNumeHighlightPolicy()
	{}
	
	public List<IDBoxes> GetBoxesToHighlight(IDBoxes boxToHit)
	{
		List<IDBoxes> boxesToHighlight = new List<IDBoxes>();
		boxesToHighlight.Add(boxToHit);
		return boxesToHighlight;
	}
}
