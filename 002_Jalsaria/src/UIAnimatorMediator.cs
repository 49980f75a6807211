/*
 * Relays scene-transition signals to a UIAnimatorView on the same object. Signals without an
 * identifier act on every subscribed view; identifier signals reach every view too, but only a
 * view whose GameObject name matches reacts. OnRegister calls init on the view before subscribing
 * the four handlers. OnRemove detaches those same handlers.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

/// <summary>
/// Carries no payload, so one dispatch reaches every mediator listening to it.
/// </summary>
public class UIExitFromSceneDDDSignal : Signal { }

public class UIAnimatorMediator : Mediator
{
    [Inject]
    public UIAnimatorView UiAnimatorView { get; set; }

    [Inject]
    public UIEnterInSceneDDDSignal uiEnterInSceneDDDSignal { get; set; }
    [Inject]
    public UIExitFromSceneDDDSignal uiExitFromSceneDDDSignal { get; set; }

    [Inject]
    public UIEnterInSceneByIdentifierDDDSignal uiEnterInSceneByIdentifierDDDSignal { get; set; }
    [Inject]
    public UIExitFromSceneByIdentifierDDDSignal uiExitFromSceneByIdentifierDDDSignal { get; set; }





    public override void OnRegister()
    {
        UiAnimatorView.init();

        uiEnterInSceneDDDSignal.AddListener(enterInScene);
        uiExitFromSceneDDDSignal.AddListener(exitFromScene);

        uiEnterInSceneByIdentifierDDDSignal.AddListener(enterInSceneByIdentifier);
        uiExitFromSceneByIdentifierDDDSignal.AddListener(exitFromSceneByIdentifier);

    }

    /// <summary>
    /// Removes exactly the method groups added in OnRegister, so a removed mediator stops driving
    /// its view.
    /// </summary>
    public override void OnRemove()
    {
        uiEnterInSceneDDDSignal.RemoveListener(enterInScene);
        uiExitFromSceneDDDSignal.RemoveListener(exitFromScene);

        uiEnterInSceneByIdentifierDDDSignal.RemoveListener(enterInSceneByIdentifier);
        uiExitFromSceneByIdentifierDDDSignal.RemoveListener(exitFromSceneByIdentifier);
    }

    private void enterInScene() {
        UiAnimatorView.enterInScene();
    }
    /// <summary>
    /// Passes the identifier through unchanged; the view decides whether it applies by comparing it
    /// with its GameObject name.
    /// </summary>
    private void enterInSceneByIdentifier(string indentifier) {
        UiAnimatorView.enterInScene(indentifier);
    }
    private void exitFromScene()
    {
        UiAnimatorView.exitFromScene();
    }
    private void exitFromSceneByIdentifier(string identifier)
    {
        UiAnimatorView.exitFromScene(identifier);
    }

}
