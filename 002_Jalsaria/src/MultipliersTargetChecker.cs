/*
 * Reports the multipliers goal by reading the model's flag; MultipliersTargetStateUpdaterCommand
 * does the evaluation.
 */
using UnityEngine;



public class MultipliersTargetChecker : IChecker, ITargetChecker, IMultipliersTargetChecker {

    [Inject]
    public IMultipliersTargetModel multipliersTargetModel {
        get;
        set;
    }

    public MultipliersTargetChecker() {
    }

    public bool check() {
        return multipliersTargetModel.IsTargetAchieved();
    }
}
