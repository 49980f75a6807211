/*
 * Connects CestinoManagerView to game signals. On registration it initialises the view, then
 * subscribes to the enter, exit, quantity-update and use signals, passing each one to the matching
 * view method. OnRemove unsubscribes the same four handlers, so the view gets no further calls
 * once the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class CestinoManagerMediator : Mediator
{
    [Inject]
    public CestinoManagerView cestinoManagerView { get; set; }
    
    [Inject]
    public CestinoEnterInSceneDDDSignal cestinoEnterInSceneDddSignal { get; set; }
    
    [Inject]
    public CestinoExitFromSceneDDDSignal cestinoExitFromSceneDddSignal { get; set; }
    
    [Inject]
    public CestinoUsageBoosterQuantityUpdatedDDDSignal cestinoUsageBoosterQuantityUpdatedDddSignal { get; set; }
    
    [Inject]    
    public CestinoUsedDDDSignal cestinoUsedDddSignal { get; set; }
    
    public override void OnRegister()
    {
        // This must come before the AddListener calls. A quantity update handled by the view
        // depends on the child objects and the Disabled state that Init sets up.
        cestinoManagerView.Init();
        cestinoEnterInSceneDddSignal.AddListener(EnterInScene);
        cestinoExitFromSceneDddSignal.AddListener(ExitFromScene);
        cestinoUsageBoosterQuantityUpdatedDddSignal.AddListener(OnQuantityUpdate);
        cestinoUsedDddSignal.AddListener(OnUse);
    }

    public override void OnRemove()
    {
        cestinoEnterInSceneDddSignal.RemoveListener(EnterInScene);
        cestinoExitFromSceneDddSignal.RemoveListener(ExitFromScene);
        cestinoUsageBoosterQuantityUpdatedDddSignal.RemoveListener(OnQuantityUpdate);
        cestinoUsedDddSignal.RemoveListener(OnUse);
    }

    private void EnterInScene()
    {
        cestinoManagerView.EnterInScene();
    }
    
    private void ExitFromScene()
    {
        cestinoManagerView.ExitFromScene();
    }

    private void OnQuantityUpdate(int newQuantity)
    {
        cestinoManagerView.OnQuantityUpdate(newQuantity);
    }
    
    private void OnUse()
    {
        cestinoManagerView.DoUseAnimation();
    }
}
