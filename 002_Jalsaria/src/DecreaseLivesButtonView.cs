/*
 * Tap handler that dispatches the shared decrease-lives signal, which LivesManagerHandlerMediator
 * passes to the lives model.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class DecreaseLivesButtonView : View, IButton {

	[Inject]
	public DecreaseLivesDDDSignal decreaseLiveSignal { get; set; }


	public void onTap()
    {
        decreaseLiveSignal.Dispatch();
	}
}
