/*
 * Connects the clear-board target view to three signals. On registration it calls the view's Init
 * and subscribes, and on removal it unsubscribes the same three handlers. The
 * visual-initialization signal makes the view enter the scene, the achieved signal plays its
 * completion, and the count-changed signal passes the new remaining quantity straight to the
 * view's text.
 */
using strange.extensions.mediation.impl;

public class ClearBoardTargetMediator : Mediator{

    [Inject]
    public ClearBoardTargetView clearBoardTargetView { get; set; }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal {get; set;}

    [Inject]
    public ClearBoardTargetAchivedDDDSignal clearBoardTargetAchivedDddSignal{ get; set; }

    [Inject]
    public ClearBoardNeededToAchieveTargetChangedDDDSignal clearBoardNeededToAchieveTargetChangedDddSignal{ get; set; }

    public override void OnRegister()
    {
        clearBoardTargetView.Init();
        initializeTargetsVisuallyDDDSignal.AddListener( EnterInScene );
        clearBoardTargetAchivedDddSignal.AddListener( AchieveTarget );
        clearBoardNeededToAchieveTargetChangedDddSignal.AddListener( UpdateQuantityNeeded );
    }

    public override void OnRemove()
    {
        // Each listener removed here matches one added in OnRegister, so later signals no longer
        // reach a removed view.
        initializeTargetsVisuallyDDDSignal.RemoveListener(EnterInScene);
        clearBoardTargetAchivedDddSignal.RemoveListener( AchieveTarget );
        clearBoardNeededToAchieveTargetChangedDddSignal.RemoveListener( UpdateQuantityNeeded );
    }

    private void EnterInScene(){
        clearBoardTargetView.EnterInScene();
    }

    private void AchieveTarget(){
        clearBoardTargetView.TargetReached();
    }

    private void UpdateQuantityNeeded(int newQuantity){
        clearBoardTargetView.updateNeededQuantity(newQuantity);
    }
}
