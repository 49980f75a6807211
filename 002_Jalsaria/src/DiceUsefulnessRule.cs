/*
 * Usefulness check for the dice, delegated entirely to
 * IMatrixUtils.ThereAreAtleastTwoNumesWithNotEqualNumbersInASide.
 */
using strange.extensions.injector.api;

public class DiceUsefulnessRule : IMTUsefulnessRule, IDiceUsefulnessRule
{
	[Inject]
	public IMatrixUtils matrixUtils
	{
		get;
		set;
	}

	public DiceUsefulnessRule ()
	{
	}

	public bool IsUseful()
	{
		return matrixUtils.ThereAreAtleastTwoNumesWithNotEqualNumbersInASide();
	}

}
