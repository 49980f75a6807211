/*
 * Startup command: records a first-app-opening flag, then loads coin and diamond balances from
 * disk, then dispatches the booster initialization signal, in that order.
 */
using ObreMex.Persistence;
using UnityEngine;

public class CrossCStuffStartCommand : strange.extensions.command.impl.Command
{
    #region Injection

    [Inject] public ITrippyLevelProgressModel trippyLevelProgressModel { get; set; }
    [Inject] public ICoinsModel coinsModel { get; set; }
    [Inject] public IDiamondsModel diamondsModel { get; set; }
    [Inject] public InitializeStateOfAllBoostersSignal initializeStateOfAllBoostersSignal { get; set; }

    #endregion Injection

    #region Overrides

    public override void Execute()
    {
        CheckIfFirstAppOpening();

        coinsModel.InitializeFromDisk();
        diamondsModel.InitializeFromDisk();

        initializeStateOfAllBoostersSignal.Dispatch();

    }

    #endregion Overrides

    private void CheckIfFirstAppOpening()
    {
        bool isFirstAppOpening;

        // False is saved when Load returns true or the current level number is not 1, and true is
        // saved only when both checks fail. The branch depends on Load's return value and the
        // level number, not on the value read into isFirstAppOpening.
        if (DeepSaver.Load<bool>(out isFirstAppOpening, "firstappopening", "defaultregion") || trippyLevelProgressModel.CtpLevelNumber != 1)
        {
            DeepSaver.Save<bool>(false, "firstappopening", "defaultregion");
        }
        else
        {
            DeepSaver.Save<bool>(true, "firstappopening", "defaultregion");
        }
    }
}
