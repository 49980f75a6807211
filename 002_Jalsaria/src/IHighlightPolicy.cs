/*
 * Given the box to hit, returns the list of boxes to highlight.
 */
using System.Collections.Generic;

public interface IHighlightPolicy {


	List<IDBoxes> GetBoxesToHighlight (IDBoxes boxToHit);


}
