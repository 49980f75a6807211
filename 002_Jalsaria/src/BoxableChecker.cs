/*
 * Decides whether a box can take something, by converting a box id to a matrix row and column and
 * then asking the box and freeze matrices about that cell. Numes need an empty, unfrozen box.
 * Magic tools need a full, unfrozen box.
 */
using UnityEngine;
using strange.extensions.injector;

public class BoxableChecker: IBoxableChecker
{
	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }
	[Inject]
	public IMatrixFreeze matrixFreeze { get; set; }
	
	public bool isNumeBoxable(IDBoxes idBox)
	{
		bool isBoxable = false;
		int xRow = matrixBoxes.getMatrixRowFromIDBox(idBox);
		int xCol = matrixBoxes.getMatrixColumnFromIDBox(idBox);
		if (!(matrixFreeze.isBoxFreezed(xRow, xCol)) && matrixBoxes.isBoxEmpty(xRow, xCol))
		{
			isBoxable = true;
		}
		return isBoxable;
	}

	/// <summary>
	/// Overload for callers that hold the box GameObject; its name is mapped back to the box id, so
	/// the name must follow the naming scheme GONamesBijector reads.
	/// </summary>
	public bool isNumeBoxable (GameObject boxGO)
	{
		IDBoxes idBox = GONamesBijector.getIDBoxFromBoxGOName(boxGO.name);
		return this.isNumeBoxable(idBox);
	}

	public bool isMagicToolUsable(IDBoxes idBox)
	{
		int xRow = matrixBoxes.getMatrixRowFromIDBox(idBox);
		int xCol = matrixBoxes.getMatrixColumnFromIDBox(idBox);
		return matrixBoxes.isBoxFull(xRow, xCol) && !matrixFreeze.isBoxFreezed(xRow, xCol);
	}
}
