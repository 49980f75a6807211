/*
 * Carries the boxes a boomerang emptied, plus the side and box where it hit.
 */
using System.Collections.Generic;

public class BoomerangPowerParam : IMTPowerParam
{
	public List<IDBoxes> boxToEmpty { get; set; }

	public IDSides idSideOfUse { get; set; }

	public IDBoxes idBoxOfUse { get; set; }
}
