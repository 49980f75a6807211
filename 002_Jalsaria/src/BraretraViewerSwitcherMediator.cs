/*
 * Connects the viewer's enter and exit signals to BraretraViewerSwitcherView. Entering passes the
 * boss id, texture and start position to ShowBraretraViewerUI. Both the exit-button signal and the
 * Android back-button signal call DestroyBraretraViewerUI.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class BraretraViewerSwitcherMediator: Mediator{

	//------views-----
	[Inject]
	public BraretraViewerSwitcherView braretraViewerSwitcherView { get; set; }

	//------signals----
    [Inject]
    public EnterInBraretraViewerModeDDDSignal enterInBraretraViewerModeDDDSignal { get; set; }
    [Inject]
    public ExitFromBraretraViewerModeDDDSignal exitFromBraretraViewerModeDDDSignal { get; set; }
    [Inject]
    public BraretraViewerExitFromAndroidBackButtonDDDSignal braretraViewerExitFromAndroidBackButtonDDDSignal { get; set; }

    public override void OnRegister(){
		// The view is initialised, and so hidden with braretraViewer cached, before any listener
		// is added, so an enter signal never finds it unset.
		this.braretraViewerSwitcherView.init ();

		enterInBraretraViewerModeDDDSignal.AddListener (EnterInBraretraViewerMode);
		exitFromBraretraViewerModeDDDSignal.AddListener (ExitFromBraretraViewerMode);
		braretraViewerExitFromAndroidBackButtonDDDSignal.AddListener (ExitFromBraretraViewerMode);
	}

	public override void OnRemove(){
		// Each listener added in OnRegister is removed here, so later dispatches no longer call a
		// removed mediator.
		enterInBraretraViewerModeDDDSignal.RemoveListener (EnterInBraretraViewerMode);
        exitFromBraretraViewerModeDDDSignal.RemoveListener (ExitFromBraretraViewerMode);
		braretraViewerExitFromAndroidBackButtonDDDSignal.RemoveListener (ExitFromBraretraViewerMode);
	}

	//------METHODS----

    private void EnterInBraretraViewerMode(IDCharacters bossId, Texture2D textureToShow, Vector2 startPosition)
    {
		braretraViewerSwitcherView.ShowBraretraViewerUI (bossId, textureToShow, startPosition);
    }

	private void ExitFromBraretraViewerMode()
    {
		braretraViewerSwitcherView.DestroyBraretraViewerUI ();
    }

}
