/*
 * Sets the spawn structure view's toggle name on register and forwards every ToggleStateDDDSignal
 * to it while registered.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class SpawnStructureMainScreenMediator : Mediator
{
    [Inject]
    public SpawnStructureMainScreenView spawnStructureMainScreenView { get; set; }

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    public override void OnRegister()
    {
        spawnStructureMainScreenView.init();
        toggleStateDDDSignal.AddListener(toggleGOActiveState);
    }

    public override void OnRemove()
    {
        toggleStateDDDSignal.RemoveListener(toggleGOActiveState);
    }

    void toggleGOActiveState(GOToggleeName goToggleeName, ToggleState toggleState)
    {
        // There is no name filter here, unlike MainScreenSceneLoaderMediator; every signal reaches
        // the view unchanged.
        spawnStructureMainScreenView.toggleGOActiveState(goToggleeName, toggleState);
    }
}
