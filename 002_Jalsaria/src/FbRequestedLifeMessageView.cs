/*
 * Message row for a friend asking for a life. A tap first plays the removal animation, and only
 * when that completes does the row dispatch the message id and the requesting user.
 */
using I2.Loc;
using strange.extensions.signal.impl;
using UnityEngine;

public class FbRequestedLifeMessageView : FbMessageView
{
    [Inject]
    public FbRequestedLifeMessageTappedSignal fbRequestedLifeMessageTappedSignal { get; set; }

    public FbRequestedLifeMessageView() { }


    protected override void Awake()
    {
        base.Awake();
        textSuffix = ScriptLocalization.Get("Panels/CommonPanels/FBKeys/TizioAsksLife");
    }

    public override void onTap()
    {
        RemoveMessageAnimation(OnAnimationCompleted);
    }


    void OnAnimationCompleted()
    {
        fbRequestedLifeMessageTappedSignal.Dispatch(messageId, fbUser);
    }
}
