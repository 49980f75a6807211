/*
 * Relays login outcome signals to the connection panel view. OnRegister calls Init, which puts the
 * panel in its loading state, before subscribing. OnRemove drops both listeners so results
 * arriving after removal do not touch the view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FbConnectionPanelMediator : Mediator
{
    [Inject]
    public FbConnectionPanelView fbConnectionPanelView { get; set; }

    [Inject]
    public FbLoginSuccessfullDDDSignal loginSuccessfullDddSignal { get; set; }

    [Inject]
    public FbLoginFailedDDDSignal loginFailedDDDSignal { get; set; }

    public FbConnectionPanelMediator() { }


    public override void OnRegister()
    {
        fbConnectionPanelView.Init();
        loginSuccessfullDddSignal.AddListener(LoginSuccessfull);
        loginFailedDDDSignal.AddListener(LoginFailed);
    }

    public override void OnRemove()
    {
        loginSuccessfullDddSignal.RemoveListener(LoginSuccessfull);
        loginFailedDDDSignal.RemoveListener(LoginFailed);
    }


    private void LoginSuccessfull()
    {
        fbConnectionPanelView.LoginSuccessfull();
    }

    private void LoginFailed()
    {
        fbConnectionPanelView.LoginFailed();
    }
}
