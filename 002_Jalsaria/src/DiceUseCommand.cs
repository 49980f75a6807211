/*
 * Changes the number of the nume a dice hits. The number comes from IDicePowerChooser.GetNumber,
 * which may return a queued simulation number. A new NumeModel with the old color and that number
 * is inserted at the same coordinates, then animated on the row's side.
 */
using strange.extensions.injector.api;


public class DiceUseCommand : CommonMTUseCommand<DiceMediator, IDiceModel>
{
	private NumeModel numeToBeChanged;

	[Inject]
	public IDicePowerChooser dicePowerChooser
	{
		get;
		set;
	}

	protected override void InitOperations()
	{
		numeToBeChanged = matrixNumes.getNume(xRow, xCol);
		this.soundOfVisuallyUsage = "DiceUse";
	}

	protected override void ActualExecutionOfPower()
	{
		int numberToHit = dicePowerChooser.GetNumber(numeToBeChanged.Number, xRow);
		NumeModel nume = matrixNumes.getNume(xRow, xCol);
		NumeModel newNumeModel = new NumeModel(nume.Color, numberToHit);

		matrixNumes.insertNume(newNumeModel, xRow, xCol);

		DicePowerParam dicePowerParam = new DicePowerParam();
		dicePowerParam.NewNumeModel = newNumeModel;
		dicePowerParam.idSideOfUse = matrixNumes.getIDSideFromMatrixRow(xRow);

		UseThePowerVisually(dicePowerParam);
	}
}
