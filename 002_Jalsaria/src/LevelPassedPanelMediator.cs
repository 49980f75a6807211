/*
 * Calls the panel view's Init when registered and, while registered, forwards each double-coins
 * signal to the view's DoubleEarnedCoins.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class LevelPassedPanelMediator : Mediator {

    #region DEPENDENCIES

    [Inject]
    public LevelPassedPanelView levelPassedPanelView { get; set; }
    
    [Inject]
    public DoubleGPEarnedCoinsDDDSignal doubleGPEarnedCoinsDDDSignal { get; set; }

    #endregion

    #region METHODS
    public override void OnRegister()  {
        levelPassedPanelView.Init();

        doubleGPEarnedCoinsDDDSignal.AddListener(DoubleGPEarnedCoins);
    }

    /// <summary>
    /// Removing the listener here stops the signal from reaching a view that has been removed.
    /// </summary>
    public override void OnRemove() {
        doubleGPEarnedCoinsDDDSignal.RemoveListener(DoubleGPEarnedCoins);
    }
    
    private void DoubleGPEarnedCoins()  {
        levelPassedPanelView.DoubleEarnedCoins();
    }
    #endregion

}
