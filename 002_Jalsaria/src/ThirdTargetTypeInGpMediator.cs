/*
 * Calls the view's Init on registration, makes the view's targets enter the scene when the
 * visual-initialization signal fires, and removes that listener on removal.
 */
using strange.extensions.mediation.impl;

public class ThirdTargetTypeInGpMediator : Mediator{

    [Inject]
    public ThirdTargetTypeInGpView thirdTargetTypeInGpView { get; set; }

    [Inject]
    public InitializeTargetsVisuallyDDDSignal InitializeTargetsVisuallyDddSignal {get; set;}

    public override void OnRegister()
    {
        thirdTargetTypeInGpView.Init();

        InitializeTargetsVisuallyDddSignal.AddListener(EnterInScene);
    }

    public override void OnRemove()
    {
        InitializeTargetsVisuallyDddSignal.RemoveListener(EnterInScene);
    }

    private void EnterInScene(){
        thirdTargetTypeInGpView.EnterInScene();
    }

}
