using UnityEngine;
using strange.extensions.mediation.impl;

public class BraretraViewerExitButtonView: View, IButton{
    [Inject]
    public ExitFromBraretraViewerModeDDDSignal exitFromBraretraViewerModeDddSignal { get; set;}

	public void onTap(){
        // Sends the same exit path as the Android back button, both handled by
        // BraretraViewerSwitcherMediator.
        exitFromBraretraViewerModeDddSignal.Dispatch ();
    }
}
