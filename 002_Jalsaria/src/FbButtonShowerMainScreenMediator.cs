/*
 * Connects the main-screen login indicator view to the login and logout signals. On register it
 * initializes the view and subscribes both handlers, and on remove it unsubscribes the same
 * handlers so a removed view no longer receives calls.
 */
using strange.extensions.mediation.impl;

public class FbButtonShowerMainScreenMediator : Mediator
{
    [Inject]
    public FbButtonShowerMainScreenView fbButtonShowerMainScreenView { get; set; }

    [Inject]
    public FbLoginSuccessfullDDDSignal fbLoginSuccessfullDddSignal { get; set; }

    [Inject]
    public FbLogoutCompletedDDDSignal fbLogoutCompletedDddSignal { get; set; }

    public FbButtonShowerMainScreenMediator() { }


    public override void OnRegister()
    {
        fbButtonShowerMainScreenView.Init();
        fbLoginSuccessfullDddSignal.AddListener(LoginSuccessfull);
        fbLogoutCompletedDddSignal.AddListener(Logout);
    }

    public override void OnRemove()
    {
        fbLoginSuccessfullDddSignal.RemoveListener(LoginSuccessfull);
        fbLogoutCompletedDddSignal.RemoveListener(Logout);
    }

    private void LoginSuccessfull()
    {
        fbButtonShowerMainScreenView.LoginSuccessfull();
    }

    private void Logout()
    {
        fbButtonShowerMainScreenView.Logout();
    }
}
