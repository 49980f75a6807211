/// <summary>
/// Target made of multiplier sub-targets; AchieveSottoTarget takes one of the parameters that were
/// set.
/// </summary>
public interface IMultipliersTargetModel : IGameTargetModel {
	void SetMultipliersTargetStateParameters(IMultiplierTargetParam[] multipliersTargetParameters);
	IMultiplierTargetParam[] GetMultipliersTargetParameters();
	void AchieveSottoTarget(IMultiplierTargetParam sottoTarget);
}
