/*
 * Links the coins quantity view to quantity updates. On register, it first initialises the view
 * and then listens for the update signal. Each int the signal delivers goes to the view's text
 * updater. Listening stops when the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class CoinsQuantityMediator : Mediator
{
    [Inject] public CoinsQuantityView coinsQuantityView { get; set; }
    [Inject] public CoinsQuantityUpdatedDDDSignal coinsQuantityUpdatedDDDSignal { get; set; }
    
    public override void OnRegister()
    {
        coinsQuantityView.init();
        coinsQuantityUpdatedDDDSignal.AddListener(onCoinsQuantityUpdatedDDDSignal);
    }
    public override void OnRemove()
    {
       coinsQuantityUpdatedDDDSignal.RemoveListener(onCoinsQuantityUpdatedDDDSignal);
    }
    
    private void onCoinsQuantityUpdatedDDDSignal(int value)
    {
        
       coinsQuantityView.quantityIntTextUpdater.updateVisualTextQuantity(value);
    }
}
