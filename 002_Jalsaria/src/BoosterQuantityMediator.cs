/*
 * Connects one booster counter view to the quantity signal of the tool chosen in that view, and
 * passes every new int quantity to the view's text while the mediator is registered.
 */
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class BoosterQuantityMediator : Mediator
{
    private Signal<int> specificQuantityUpdatedSignal;

    [Inject]
    public BoosterQuantityView boosterQuantityView    { get; set; }

    [Inject]
    public IQuantityUpdatedSignalBijector quantityUpdatedSignalBijector {get; set; }
    
    public override void OnRegister()
    {
        // Runs before subscribing, so the view's text updater is fetched before any quantity can
        // arrive.
        boosterQuantityView.Init();

        specificQuantityUpdatedSignal = quantityUpdatedSignalBijector.GetQuantityUpdatedSpecificSignal(boosterQuantityView.MtUpdateSignalToListen);
        specificQuantityUpdatedSignal.AddListener(UpdateBoosterQuantity);
    }

    public override void OnRemove()
    {
        specificQuantityUpdatedSignal.RemoveListener(UpdateBoosterQuantity);
    }

    private void UpdateBoosterQuantity(int newQuantity)
    {
        boosterQuantityView.UpdateBoosterQuantity(newQuantity);
    }
}
