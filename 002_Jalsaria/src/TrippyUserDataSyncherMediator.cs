/*
 * Connects the user data syncher view to two signals. A sync-now request syncs the logged-in
 * user's id, or null when nobody is logged in. A Facebook logout makes the view reset the shared
 * AWS identity, so the next Initialize builds fresh credentials. Listeners are added after the
 * view's Init and removed on teardown.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.mediation;

public class TrippyUserDataSyncherMediator : Mediator
{
    [Inject]
    public TrippyUserDataSyncherView trippyUserDataSyncherView { get; set; }

    [Inject]
    public SyncUserDataNowDDDSignal syncUserDataNowDddSignal { get; set; }

    [Inject]
    public FbLogoutCompletedDDDSignal fbLogoutCompletedDddSignal { get; set; }

    public override void OnRegister()
    {
        trippyUserDataSyncherView.Init();

        syncUserDataNowDddSignal.AddListener(SyncDataNow);
        fbLogoutCompletedDddSignal.AddListener(OnFbLogout);
    }

    public override void OnRemove()
    {
        syncUserDataNowDddSignal.RemoveListener(SyncDataNow);
        fbLogoutCompletedDddSignal.RemoveListener(OnFbLogout);
    }

    void SyncDataNow()
    {
        // The view logs and does nothing if the user is not logged in.
        trippyUserDataSyncherView.Sync(FbManager.LoggedUser != null ? FbManager.LoggedUser.Id : null);
    }

    void OnFbLogout()
    {
        trippyUserDataSyncherView.OnFbLogout();
    }
}
