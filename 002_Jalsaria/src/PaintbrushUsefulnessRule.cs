/*
 * Says the paintbrush is useful only when some side holds two numes of different colors.
 */
using strange.extensions.injector.api;

public class PaintbrushUsefulnessRule : IMTUsefulnessRule, IPaintbrushUsefulnessRule
{
	public PaintbrushUsefulnessRule ()
	{
	}

	[Inject]
	public IMatrixUtils matrixUtils{
		get;
		set;
	}

	public bool IsUseful(){
		return matrixUtils.ThereAreAtleastTwoNumesWithNotEqualColorsInASide();
	}
}
