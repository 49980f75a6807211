/*
 * Holds the multiplier sub-goals and their signal. AchieveSottoTarget flags one sub-goal and
 * dispatches it so the matching view can react. AchieveTarget sets isAchieved directly and
 * dispatches nothing.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.promise.api;

public class MultipliersTargetModel : GameTargetModel, IGameTargetModel, IMultipliersTargetModel {

    [Inject]
    public MultiplierTargetAchievedDDDSignal multiplierTargetAchievedDDDSignal {
        get;
        set;
    }

    private IMultiplierTargetParam[] multipliersTargetParameters;



    public MultipliersTargetModel() {
    }

    public void SetMultipliersTargetStateParameters(IMultiplierTargetParam[] multipliersTargetParameters) {
        this.multipliersTargetParameters = multipliersTargetParameters;
    }

    public IMultiplierTargetParam[] GetMultipliersTargetParameters() {
        return multipliersTargetParameters;
    }

    public void AchieveSottoTarget(IMultiplierTargetParam sottoTarget) {
        sottoTarget.SetAsAchieved();
        multiplierTargetAchievedDDDSignal.Dispatch(sottoTarget);

    }

    public void AchieveTarget() {
        isAchieved = true;
    }
}
