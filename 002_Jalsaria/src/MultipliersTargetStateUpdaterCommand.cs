/*
 * While the multipliers goal is open, each run tests every not-yet-met sub-goal against the
 * multiplier state after the last trip. Newly met sub-goals are marked through the model, which
 * dispatches each one. The whole goal is achieved once every sub-goal is met, whether in this run
 * or an earlier one.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.promise.impl;


public class MultipliersTargetStateUpdaterCommand : Command  {

    [Inject]
    public TripInfoTO trisInfoOrlatoTO {
        get;
        set;
    }

    [Inject]
    public IMultipliersTargetModel multipliersTargetCheckerModel {
        get;
        set;
    }

    public MultipliersTargetStateUpdaterCommand() {
    }

    public override void Execute() {
        if (!multipliersTargetCheckerModel.IsTargetAchieved()) {
            IMultiplierTargetParam[] sottoTargets = multipliersTargetCheckerModel.GetMultipliersTargetParameters(); 

            // Counts earlier hits as well as new ones; for example, 3 sub-goals with one met
            // before and two met now give 3, which equals Length.
            int sottoTargetAchieved=0;
            for (int i = 0; i < sottoTargets.Length; i++) {
                if(!sottoTargets[i].IsAchieved()) {
                    if (CheckSottoTarget(sottoTargets[i])) {
                        multipliersTargetCheckerModel.AchieveSottoTarget(sottoTargets[i]);
                        sottoTargetAchieved++;
                    }
                } else {
                    sottoTargetAchieved++;
                }
            }
            // An empty array gives 0 == 0, so the goal is achieved straight away.
            if(sottoTargetAchieved == sottoTargets.Length) {
                multipliersTargetCheckerModel.AchieveTarget();
            }
        }
    }

    private bool CheckSottoTarget(IMultiplierTargetParam sottoTarget) {
        return (RightFactor(sottoTarget.Factor) && RightColor(sottoTarget.Color) && RightSide(sottoTarget.Side));
    }
    
    private bool RightFactor(int targetFactor) {
		return trisInfoOrlatoTO.MultiplierStateAfterTris.Factor >= targetFactor;
    }
    
    private bool RightColor(GameColors targetColor) {
		return (trisInfoOrlatoTO.MultiplierStateAfterTris.MColor == targetColor) || targetColor == GameColors.NO_COLOR;
    }
    
    private bool RightSide(IDSides targetSide) {
		// TrisSide is an int, so the enum is cast before comparing. NO_SIDE matches any side.
		return (trisInfoOrlatoTO.TrisSide == (int)targetSide || targetSide ==IDSides.NO_SIDE);
    }
    
}
