/*
 * Connects the reach-at-least-this-number view to two signals: the visual-initialization signal
 * makes it enter the scene, and the achieved signal plays its completion. Both listeners are
 * removed in OnRemove, so after removal neither signal reaches the view.
 */
using strange.extensions.mediation.impl;

public class ReachAtLeastThisNumberMediator : Mediator
{

    [Inject]
    public ReachAtLeastThisNumberView reachAtLeastThisNumberView { get; set; }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal initializeTargetsVisuallyDDDSignal {get; set;}

    [Inject]
    public ReachAtLeastThisNumberTargetAchivedDDDSignal ReachAtLeastThisNumberTargetAchivedDddSignal {get; set;}

    public override void OnRegister()
    {
        initializeTargetsVisuallyDDDSignal.AddListener( EnterInScene );
        ReachAtLeastThisNumberTargetAchivedDddSignal.AddListener( AchieveTarget );
    }

    public override void OnRemove()
    {
        initializeTargetsVisuallyDDDSignal.RemoveListener( EnterInScene );
        ReachAtLeastThisNumberTargetAchivedDddSignal.RemoveListener( AchieveTarget );
    }

    private void EnterInScene(){
        reachAtLeastThisNumberView.EnterInScene();
    }

    private void AchieveTarget()
    {
        reachAtLeastThisNumberView.TargetReached();
    }
}
