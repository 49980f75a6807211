/*
 * Holds the exact-number trip sub-goals. AchieveSottoTarget flags one and dispatches it so the
 * matching view can react, while AchieveTarget sets the inherited isAchieved flag without
 * dispatching. GetNumberTripTargetParams returns null until InitializeNumberTripTargetParams has
 * been called.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.promise.api;

public class TripExactlyOneOfTheseNumbersTargetModel : GameTargetModel, IGameTargetModel, ITripExactlyOneOfTheseNumbersTargetModel {

    [Inject]
    public TripExactlyThisNumberAchievedDDDSignal tripExactlyThisNumberAchievedDddSignal {
        get;
        set;
    }

    private INumberTripTargetParam[] numberTripTargetParams;

    public TripExactlyOneOfTheseNumbersTargetModel() {
    }

    public void InitializeNumberTripTargetParams(INumberTripTargetParam[] numberTripTargetParams) {
        this.numberTripTargetParams = numberTripTargetParams;
    }

    public INumberTripTargetParam[] GetNumberTripTargetParams() {
        return numberTripTargetParams;
    }

    public void AchieveSottoTarget(INumberTripTargetParam sottoTarget) {
        sottoTarget.SetAsAchieved();
        tripExactlyThisNumberAchievedDddSignal.Dispatch(sottoTarget);

    }

    public void AchieveTarget() {
        isAchieved = true;
    }
}
