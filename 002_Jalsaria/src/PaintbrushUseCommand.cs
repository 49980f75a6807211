/*
 * Recolors the nume in the box the paintbrush hit. The shared MT command flow calls InitOperations
 * first and ActualExecutionOfPower later. The second step asks the chooser for a color, stores a
 * new nume with the same number in the matrix, and has the mediator show it.
 */
using ObreMex.Utils.Random;
using strange.extensions.injector.api;

public class PaintbrushUseCommand : CommonMTUseCommand<PaintbrushMediator, IPaintbrushModel>
{
	private NumeModel numeToBeChanged;
	private NumeModel newNume;

	[Inject]
	public IPaintbrushPowerChooser paintbrushPowerChooser {
		get;
		set;
	}

	protected override void InitOperations(){
		numeToBeChanged = matrixNumes.getNume (xRow, xCol);
		soundOfVisuallyUsage = "PaintbrushUse";
	}

	protected override void ActualExecutionOfPower()
	{
		// xRow is passed as the side number, so the choice depends on that side's colors and its
		// multiplier.
		GameColors newColor = paintbrushPowerChooser.GetColor (numeToBeChanged.Color, xRow);
		NumeModel oldNume = matrixNumes.getNume (xRow, xCol);
		// The matrix gets a new nume with the old number and the new color, instead of the old
		// nume being changed.
		newNume = new NumeModel (newColor, oldNume.Number);
		matrixNumes.insertNume (newNume, xRow, xCol);
		UseThePowerVisually (new PaintbrushPowerParam(newNume));
	}
}
