/*
 * Links the diamonds quantity view to quantity updates. On register, it first initialises the view
 * and then listens for the update signal. Each int received is passed to the view's text updater.
 * The listener is removed when the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class DiamondsQuantityMediator : Mediator
{
    [Inject] public DiamondsQuantityView diamondsQuantityView { get; set; }
    [Inject] public DiamondsQuantityUpdatedDDDSignal diamondQuantityUpdatedDDDSignal { get; set; }
    
    public override void OnRegister()
    {
        diamondsQuantityView.init();
        diamondQuantityUpdatedDDDSignal.AddListener(onDiamondQuantityUpdatedDDDSignal);
    }
    
    public override void OnRemove()
    {
       diamondQuantityUpdatedDDDSignal.RemoveListener(onDiamondQuantityUpdatedDDDSignal);
    }
    
    private void onDiamondQuantityUpdatedDDDSignal(int value)
    {
        
       diamondsQuantityView.quantityIntTextUpdater.updateVisualTextQuantity(value);
    }
}
