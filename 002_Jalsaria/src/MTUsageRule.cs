/*
 * Default rule: a tool is usable while GPMatrixUtil finds an unfrozen nume on the board, and
 * subclasses can override IsUsable.
 */
using UnityEngine;

public class MTUsageRule:IMTUsageRule
{
	[Inject]
	public IMatrixBoxes matrixBoxes {get;set;}

	[Inject]
	public IMatrixFreeze matrixFreeze {get;set;}

	public virtual bool IsUsable()
	{
		return GPMatrixUtil.ThereIsAnotfreezedNumeOnBoard (matrixBoxes, matrixFreeze);
	}
}
