/*
 * Carries the side, the cleared box ids and the hit column of one use.
 */
using System.Collections.Generic;
public class HotAirBalloonPowerParam : IMTPowerParam{
    public IDSides idSideOfUse { get; set; }
	public List<IDBoxes> idBoxesOfUse { get; set; }
	public int boxToHit { get; set; }
}
