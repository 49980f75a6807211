/*
 * Tap handler that dispatches the shared increase-lives signal, which LivesManagerHandlerMediator
 * passes to the lives model.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class IncreaseLivesButtonView : View, IButton {

	[Inject]
	public IncreaseLivesDDDSignal increaseLivesSignal { get; set; }


	public void onTap()
    {
		increaseLivesSignal.Dispatch();
	}
}
