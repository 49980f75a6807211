/*
 * Rebuilds the view's shop tool bar each time PleaseUpdateShopControllerDDDSignal fires. It
 * subscribes on registration and unsubscribes on removal, so a removed view is no longer called.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class MTShopCTRLPutterMediator: Mediator
{
    [Inject]
    public MTShopCTRLPutterView mtShopCtrlPutterView    {get; set;}

    [Inject]
    public PleaseUpdateShopControllerDDDSignal pleaseUpdateShopControllerDddSignal   {get; set;}


    public override void OnRegister()
    {
        mtShopCtrlPutterView.Init();


        pleaseUpdateShopControllerDddSignal.AddListener(SetController);
    }

    public override void OnRemove()
    {
        pleaseUpdateShopControllerDddSignal.RemoveListener(SetController);
    }

    private void SetController()
    {
        mtShopCtrlPutterView.SetShopMagicToolsBar();
    }
}
