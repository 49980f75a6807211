/*
 * Button view whose tap dispatches ShowDynamicMessagesPanelSignal, which has no payload.
 */
using strange.extensions.mediation.impl;

public class MessageCenterButtonView : View , IButton {

	[Inject]
	public ShowDynamicMessagesPanelSignal  showDynamicMessagesPanelSignal { get; set; }

	public void onTap(){
		showDynamicMessagesPanelSignal.Dispatch();
	}
}
