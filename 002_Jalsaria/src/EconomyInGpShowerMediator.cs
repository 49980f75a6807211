/*
 * Shows the in-game currency display when a buy panel enters the scene and hides it when no panels
 * remain, by forwarding both signals to the view.
 */
using strange.extensions.mediation.impl;

public class EconomyInGpShowerMediator : Mediator {
    [Inject]
    public EconomyInGpShowerView economyInGpShowerView { get; set; }

    [Inject]
    public BuyPanelEnteredInSceneDDDSignal buyPanelEnteredInSceneDDDSignal { get; set; }

    [Inject]
    public NoMorePanelsInSceneDDDSignal noMorePanelsInSceneDddSignal { get; set; }


    public override void OnRegister() {
        // init runs before the listeners are added so that ShowIt and HideIt find the Animator and
        // the canvas setup.
        economyInGpShowerView.init();
        buyPanelEnteredInSceneDDDSignal.AddListener(showCurrency);
        noMorePanelsInSceneDddSignal.AddListener(hideCurrency);
    }

    public override void OnRemove() {
        buyPanelEnteredInSceneDDDSignal.RemoveListener(showCurrency);
        noMorePanelsInSceneDddSignal.RemoveListener(hideCurrency);
    }

    private void showCurrency() {
        economyInGpShowerView.ShowIt();
    }

    private void hideCurrency() {
        economyInGpShowerView.HideIt();
    }
}
