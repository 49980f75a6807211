/*
 * Relays each back-pressed dispatch to the listener view's ABBPressed. It subscribes on
 * registration and unsubscribes on removal, so a removed mediator no longer forwards presses.
 */
using strange.extensions.mediation.impl;

public class AndroidBackButtonListenerMediator : Mediator
{

    [Inject]
    public AndroidBackButtonListenerView androidBackButtonListenerView { get; set; }

    [Inject]
    public AndroidBackButtonPressedDDDSignal androidBackButtonPressedDDDSignal { get; set; }

    public override void OnRegister()
    {
        androidBackButtonPressedDDDSignal.AddListener(ABBPressed);
    }

    public override void OnRemove()
    {
        androidBackButtonPressedDDDSignal.RemoveListener(ABBPressed);
    }

    private void ABBPressed()
    {
        androidBackButtonListenerView.ABBPressed();
    }


}
