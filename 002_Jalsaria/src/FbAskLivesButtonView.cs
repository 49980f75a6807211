/*
 * Button view whose tap only dispatches the injected signal for asking friends for lives.
 */
using strange.extensions.mediation.impl;

public class FbAskLivesButtonView : View, IButton
{
    [Inject]
    public FbAskFriendsForLivesButtonTappedSignal fbAskFriendsForLivesButtonTappedSignal { get; set; }

    public FbAskLivesButtonView() { }

    public void Init() { }

    public void onTap()
    {
        fbAskFriendsForLivesButtonTappedSignal.Dispatch();
    }
}
