/*
 * Connects GuantoManagerView to game signals. On registration it initialises the view, then
 * subscribes to the enter, exit and quantity-update signals and to
 * AnElementIsBeingGuantedDDDSignal, which starts the use animation. OnRemove unsubscribes the same
 * four handlers, so the view gets no further calls once the mediator is removed.
 */
using strange.extensions.mediation.impl;

public class GuantoManagerMediator : Mediator
{
    [Inject]
    public GuantoManagerView guantoManagerView { get; set; }
    
    [Inject]
    public GuantoEnterInSceneDDDSignal guantoEnterInSceneDddSignal { get; set; }
    
    [Inject]
    public GuantoExitFromSceneDDDSignal guantoExitFromSceneDddSignal { get; set; }
    
    [Inject]
    public GuantoUsageBoosterQuantityUpdatedDDDSignal guantoUsageBoosterQuantityUpdatedDddSignal { get; set; }
    
    [Inject]    
    public AnElementIsBeingGuantedDDDSignal elementGuanteDddSignal { get; set; }
    
    public override void OnRegister()
    {
        // This must come before the AddListener calls. A quantity update handled by the view
        // depends on the child objects and the Disabled state that Init sets up.
        guantoManagerView.Init();
        guantoEnterInSceneDddSignal.AddListener(EnterInScene);
        guantoExitFromSceneDddSignal.AddListener(ExitFromScene);
        guantoUsageBoosterQuantityUpdatedDddSignal.AddListener(OnQuantityUpdate);
        elementGuanteDddSignal.AddListener(OnUse);
    }

    public override void OnRemove()
    {
        guantoEnterInSceneDddSignal.RemoveListener(EnterInScene);
        guantoExitFromSceneDddSignal.RemoveListener(ExitFromScene);
        guantoUsageBoosterQuantityUpdatedDddSignal.RemoveListener(OnQuantityUpdate);
        elementGuanteDddSignal.RemoveListener(OnUse);
    }

    private void EnterInScene()
    {
        guantoManagerView.EnterInScene();
    }
    
    private void ExitFromScene()
    {
        guantoManagerView.ExitFromScene();
    }

    private void OnQuantityUpdate(int newQuantity)
    {
        guantoManagerView.OnQuantityUpdate(newQuantity);
    }
    
    private void OnUse()
    {
        guantoManagerView.DoUseAnimation();
    }
}
