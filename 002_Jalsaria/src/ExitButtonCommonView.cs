/*
 * A tap locks this object's Button and dispatches the injected exit signal, so repeat taps cannot
 * fire it again while the panel is shown.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using strange.extensions.mediation.impl;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.impl;
using UnityEngine.UI;

public class ExitButtonCommonView : View, IButton
{
    [Inject]
    public ExitButtonOfPanelPressedSignal exitButtonOfPanelPressedSignal { get; set; }

    public void onTap()
    {
        GetComponent<Button>().interactable = false;
        exitButtonOfPanelPressedSignal.Dispatch();
    }

    public void OnDisable()
    {
        // Unlocks the button that onTap left non-interactable, so it responds again when the
        // object is next enabled.
        GetComponent<Button>().interactable = true;
    }
}
