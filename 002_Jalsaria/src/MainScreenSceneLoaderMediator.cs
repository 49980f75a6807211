/*
 * Connects the main screen loader view to ToggleStateDDDSignal: on register it sets the view's
 * toggle name and starts listening, and on remove it stops listening.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MainScreenSceneLoaderMediator : Mediator
{
    [Inject]
    public MainScreenSceneLoaderView mainScreenSceneLoaderView { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void OnRegister()
    {
        mainScreenSceneLoaderView.init();
        toggleStateDDDSignal.AddListener(toggleGOActiveState);
    }

    public override void OnRemove()
    {
        toggleStateDDDSignal.RemoveListener(toggleGOActiveState);
    }

    void toggleGOActiveState(GOToggleeName goToggleeName, ToggleState toggleState)
    {
        // Signals for other togglees are ignored; any state other than ToggleState_On destroys the
        // main screen.
        if (ToggleeUtility.amITheOne(mainScreenSceneLoaderView, goToggleeName))
        {
            if (toggleState == ToggleState.ToggleState_On)
                mainScreenSceneLoaderView.InstantiateMainScreenGO();

            else
                mainScreenSceneLoaderView.DestroyMainScreenGO();
        }
    }
}
