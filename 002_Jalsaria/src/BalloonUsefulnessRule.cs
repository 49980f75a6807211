/// <summary>
/// Reports a balloon as useful when some side has two numes that differ in color or in number.
/// </summary>
public class BalloonUsefulnessRule : IMTUsefulnessRule, IBalloonUsefulnessRule{
	[Inject]
	public IMatrixUtils matrixUtils{
		get;
		set;
	}

	public bool IsUseful() => matrixUtils.ThereAreAtleastTwoNumesWithNotEqualColorsInASide() ||
                              matrixUtils.ThereAreAtleastTwoNumesWithNotEqualNumbersInASide();
}
