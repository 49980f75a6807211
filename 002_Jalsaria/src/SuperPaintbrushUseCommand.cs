/*
 * Applies a paintbrush use at the hit coordinates. The matrix updater first recolors every full,
 * unfrozen box in the hit row with the hit nume's color. calculateParams then scans the same row
 * to list those boxes and read the new color, and the resulting param reaches the view through
 * UseThePowerVisually.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;
using strange.extensions.injector.api;

public class SuperPaintbrushUseCommand : CommonMTUseCommand<SuperPaintbrushMediator, ISuperPaintbrushModel> 
{
	private List<IDBoxes> idBoxesOfUse = new List<IDBoxes>();
	private GameColors newColorOfSide = GameColors.NO_COLOR;

	[Inject]
	public ISuperPaintbrushMatrixUpdater superPaintbrushMatrixUpdater
	{
		get;
		set;
	}

	protected override void InitOperations()
	{
		this.soundOfVisuallyUsage = "SuperPaintbrushUse";
	}

	protected override void ActualExecutionOfPower()
	{
		// aggiorna la matrice dei nume, freze e boxes
		superPaintbrushMatrixUpdater.UsePowerInMatrix(matrixNumes, matrixFreeze, matrixBoxes, new MatrixCoordinates(xRow, xCol));

		// descrivi il potere (per la view)
		calculateParams();
		SuperPaintbrushPowerParam superPaintbrushPowerParam = new SuperPaintbrushPowerParam() {
			idSideOfUse = matrixNumes.getIDSideFromMatrixRow(xRow),
			idBoxesOfUse = idBoxesOfUse,
			newColorOfSide = newColorOfSide,
			boxToHit = xCol
		};

		UseThePowerVisually(superPaintbrushPowerParam);
	}

	/// <summary>
	/// Runs after the matrix update, so the last qualifying box already holds the hit color; with
	/// no qualifying box, newColorOfSide stays NO_COLOR.
	/// </summary>
	private void calculateParams()
	{
		for (int i = 0, boxesPerSide = matrixBoxes.getBoxesPerSide(); i < boxesPerSide; i++)
		{
			// la matrice x ora  'e usata per Nume, la y per Box
			if (matrixBoxes.isBoxFull(xRow, i) && !matrixFreeze.isBoxFreezed(xRow, i))
			{
				newColorOfSide = matrixNumes.getNume(xRow, i).Color;
				idBoxesOfUse.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(xRow, i));
			}
		}
	}
}
