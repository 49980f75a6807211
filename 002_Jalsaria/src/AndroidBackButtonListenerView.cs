/*
 * Decides what a back press means in the current scene. The two Braretra scenes dispatch their own
 * signals. Every other scene goes through the panel stack. If any panel is on the stack, the
 * last-panel signal is dispatched only when that panel's table entry allows it. With an empty
 * stack the scene decides: the map shows an exit-confirmation panel, and the puzzle and
 * leaderboard scenes toggle the exit button.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class AndroidBackButtonListenerView : View
{
    /// <summary>
    /// Fetched from the static accessor in Start, and again in NormalFlow while still null, so a
    /// press that arrives before Start still tries to find the stack.
    /// </summary>
    private PanelStackControllerView panelStackControllerView;

    [Inject]
    public ThrowLastPanelEnteredDDDSignal throwLastPanelEnteredDDDSignal { get; set; }
    [Inject]
    public IGameFlowModel gameFlowModel { get; set; }

    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }
    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

    [Inject]
    public BraretraViewerExitFromAndroidBackButtonDDDSignal braretraViewerExitFromAndroidBackButtonDDDSignal { get; set; }
    [Inject]
    public BraretraShooterGoBackDDDSignal braretraShooterGoBackDDDSignal { get; set; }

    protected override void Start()
    {
        this.panelStackControllerView = PanelStackControllerView.GetInsance();
    }

    public void ABBPressed()
    {
        // Both Braretra scenes take their own path and never touch the panel stack.
        if (gameFlowModel.CurrentScene == SceneType.BraretraBeenShooter ||
            gameFlowModel.CurrentScene == SceneType.BraretraBeenViewer)
        {
            BraretraFlow();
            return;
        }

        NormalFlow();

    }

    private void BraretraFlow()
    {
        // The shooter goes back one step; any other Braretra scene, meaning the viewer, exits.
        if (gameFlowModel.CurrentScene == SceneType.BraretraBeenShooter)
        {
            braretraShooterGoBackDDDSignal.Dispatch();
            return;
        }

        braretraViewerExitFromAndroidBackButtonDDDSignal.Dispatch();
    }

    private void NormalFlow()
    {
        if (this.panelStackControllerView == null)
        {
            panelStackControllerView = PanelStackControllerView.GetInsance();
        }

        // If no stack can be found, the press does nothing at all.
        if (this.panelStackControllerView != null)
        {
            if (panelStackControllerView.atLeastAPanelInScene())
            {
                // The stack gives the panel object's name, but the info table is keyed by the
                // dirty name, so the name is converted through the bijector before the lookup.
                var dirtyPanelName = panelStackControllerView.GetLastPanel().name;
                dirtyPanelName = PanelsInfoBijector.GetDirtyNameByPureName(dirtyPanelName);
                
                if (PanelsInfoBijector.panelInfoTable[dirtyPanelName].canPlayerMakeMeEnter())
                {
                    throwLastPanelEnteredDDDSignal.Dispatch();
                }
                // Returns even when the panel refuses, so a refused press does nothing instead of
                // falling through to the scene actions.
                return;
            }

            // Reached only with an empty stack; any scene not listed here ignores the press.
            switch(gameFlowModel.CurrentScene)
            {
                case SceneType.MapScene:
                    // On the map the exit button is disabled first, then the confirmation panel is
                    // shown by its resource path.
                    toggleStateDDDSignal.Dispatch(GOToggleeName.ExitAppButton, ToggleState.Disabled);
                    showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/SURE_WANNA_EXIT_APP_PANEL_NOCU");
                    break;
                case SceneType.PuzzleScene:
                    // Active and then Disabled are sent in the same call, so listeners on the exit
                    // button receive both states in that order.
                    toggleStateDDDSignal.Dispatch(GOToggleeName.ExitAppButton, ToggleState.Active);
                    toggleStateDDDSignal.Dispatch(GOToggleeName.ExitAppButton, ToggleState.Disabled);
                    break;
                case SceneType.LeaderBoardScene:
                    toggleStateDDDSignal.Dispatch(GOToggleeName.ExitAppButton, ToggleState.Active);
                    toggleStateDDDSignal.Dispatch(GOToggleeName.ExitAppButton, ToggleState.Disabled);
                    break;
            }

        }
    }
}
