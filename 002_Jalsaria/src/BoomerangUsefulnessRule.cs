/// <summary>
/// Reports the boomerang as useful in every case, because IsUseful always returns true.
/// </summary>
public class BoomerangUsefulnessRule : IMTUsefulnessRule, IBoomerangUsefulnessRule
{
	[Inject]
	public IMatrixUtils matrixUtils { get; set; }

	public bool IsUseful()
	{
		return true;
	}
}
