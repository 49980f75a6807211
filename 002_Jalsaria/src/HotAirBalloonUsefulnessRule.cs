/// <summary>
/// Reports the tool as useful when some side is full and not freezed.
/// </summary>
public class HotAirBalloonUsefulnessRule : IMTUsefulnessRule, IHotAirBalloonUsefulnessRule{
	[Inject]
	public IMatrixUtils matrixUtils{
		get;
		set;
	}

	public bool IsUseful() => matrixUtils.ThereAreAtleastAnotFreezedFullSide();
}
