/// <summary>
/// Carries the recolored nume from a use command to the mediator's useThePower.
/// </summary>
public class PaintbrushPowerParam:IMTPowerParam
{
	public PaintbrushPowerParam(NumeModel numeWithNewColor)
	{
		NumeWithNewColor = numeWithNewColor;
	}

	public NumeModel NumeWithNewColor
	{
		get;
		set;
	}
}
