/*
 * Mediator that initialises FC_View and routes three signals to it. The gate nume and gate MT
 * signals are dispatched from FC_ExecuteCommand's sequence. The per-box signal passes an IDBoxes
 * value that picks which board box to animate. Listeners are added on register and removed on
 * removal, so the view is not called once it is gone.
 */
using strange.extensions.mediation.impl;

public class FC_Mediator : Mediator
{
    [Inject]
    public FC_View FcView { get; set; }

    [Inject]
    public FC_AnimateMTInGateDDDSignal fcAnimateMtInGateDddSignal { get; set; }

    [Inject]
    public FC_AnimateNumeInGateDCDSignal fcAnimateNumeInGateDcdSignal { get; set; }

    [Inject]
    public FC_AnimateNumeOnThisBoxDCDSignal fcAnimateNumeOnThisBoxDcdSignal { get; set; }

    public override void OnRegister()
    {
        FcView.Init();
        fcAnimateNumeInGateDcdSignal.AddListener(animateNumeInGate);
        fcAnimateMtInGateDddSignal.AddListener(animateMTInGate);
        fcAnimateNumeOnThisBoxDcdSignal.AddListener(animateNumeOnBox);
    }

    public override void OnRemove()
    {
        fcAnimateNumeInGateDcdSignal.RemoveListener(animateNumeInGate);
        fcAnimateMtInGateDddSignal.RemoveListener(animateMTInGate);
        fcAnimateNumeOnThisBoxDcdSignal.RemoveListener(animateNumeOnBox);
    }

    private void animateNumeInGate()
    {
        FcView.AnimateNumeInGate();
    }

    private void animateMTInGate()
    {
        FcView.AnimateMTinGate();
    }

    private void animateNumeOnBox(IDBoxes boxToAnimate)
    {
        FcView.AnimateNumeOnBoard(boxToAnimate);
    }
}
