/*
 * Calls the pond view's Init on registration, forwards the level settings of each InitializePonds
 * signal to the view's InitializePonds, and unsubscribes again on removal.
 */
using strange.extensions.mediation.impl;

public class PondInitializerMediator : Mediator
{
    [Inject]
    public PondsInitializerView pondsInitializerView { get; set; }

    [Inject]
    public InitializePondsDDDSignal initializePondsDddSignal { get; set; }

    public override void OnRegister()
    {
        pondsInitializerView.Init();
        initializePondsDddSignal.AddListener(InitializeDinamicPonds);
    }

    public override void OnRemove()
    {
        initializePondsDddSignal.RemoveListener(InitializeDinamicPonds);
    }

    private void InitializeDinamicPonds(ILevelSettings levelSettings){
        pondsInitializerView.InitializePonds(levelSettings);
    }
}
