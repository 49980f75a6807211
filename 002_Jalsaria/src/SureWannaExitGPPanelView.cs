/*
 * onTapOK dispatches the injected playerGaveUpSignal, with no payload.
 */
using strange.extensions.mediation.impl;

public class SureWannaExitGPPanelView : View
{
    [Inject]
    public PlayerGaveUpSignal playerGaveUpSignal { get; set; }

    public void onTapOK()
    {
        playerGaveUpSignal.Dispatch();
    }
}
