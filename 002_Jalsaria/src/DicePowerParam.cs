/// <summary>
/// Carries the new nume and target side to DiceMediator.useThePower.
/// </summary>
public class DicePowerParam : IMTPowerParam
{
	public NumeModel NewNumeModel {
		get;
		set;
	}

	public IDSides idSideOfUse;

	public DicePowerParam ()
	{
	}
}
