/*
 * Tap handler that asks the FbRequestsManager singleton to send an app invite.
 */
using strange.extensions.mediation.impl;

public class FbInviteFriendsButtonView : View
{
    public FbInviteFriendsButtonView() { }

    public void Init() { }

    public void OnTap()
    {
        FbRequestsManager.Instance.SendAppInvite();
    }
}
