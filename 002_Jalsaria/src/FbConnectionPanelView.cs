/*
 * Login progress panel with three mutually exclusive states: loading, success and failed. The
 * mediator moves it between these states as login results arrive, and retry returns it to loading
 * and dispatches the login signal again.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class FbConnectionPanelView : View
{
    /// <summary>
    /// True from Init until this panel is destroyed, so other code can check whether the panel is
    /// present.
    /// </summary>
    public static bool IsInScene;

    public GameObject loadingState;
    public GameObject successState;
    public GameObject failedState;
    public GameObject exitButton;

    [Inject]
    public FbLoginSignal fbLoginSignal { get; set; }

    public FbConnectionPanelView() { }

    public void Init()
    {
        IsInScene = true;
        SetState(FBPanelState.Loading);
    }

    public void LoginSuccessfull()
    {
        SetState(FBPanelState.Success);
    }

    public void LoginFailed()
    {
        SetState(FBPanelState.Failed);
    }

    public void RetryLoginTapped()
    {
        // Loading is set before dispatching so that a result delivered during Dispatch is not
        // overwritten by the loading state.
        SetState(FBPanelState.Loading);
        fbLoginSignal.Dispatch();
    }

    private void SetState(FBPanelState state)
    {
        switch (state)
        {
            case FBPanelState.Loading:
                loadingState.SetActive(true);
                successState.SetActive(false);
                failedState.SetActive(false);
                exitButton.SetActive(false);
                break;
            case FBPanelState.Success:
                loadingState.SetActive(false);
                successState.SetActive(true);
                failedState.SetActive(false);
                exitButton.SetActive(false);
                break;
            case FBPanelState.Failed:
                loadingState.SetActive(false);
                successState.SetActive(false);
                failedState.SetActive(true);
                // The exit button is offered only in the failed state.
                exitButton.SetActive(true);
                break;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        IsInScene = false;
    }

    private enum FBPanelState
    {
        Loading,
        Success,
        Failed
    }
}
