/*
 * On tap, asks ShowPanelSignal to show the panel keyed by the string BRARETRA_COLLECTION_PANEL.
 */
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;

public class BraretraCollectionButtonView : View, IButton
{
    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

    public void onTap()
    {
        showPanelSignal.Dispatch("BRARETRA_COLLECTION_PANEL");
    }
}
