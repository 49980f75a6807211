/// <summary>
/// Reports the paintbrush as useful in every board state.
/// </summary>
public class SuperPaintbrushUsefulnessRule : IMTUsefulnessRule, ISuperPaintbrushUsefulnessRule
{
	public SuperPaintbrushUsefulnessRule()
	{
	}

	public bool IsUseful()
	{
		return true;
	}
}
