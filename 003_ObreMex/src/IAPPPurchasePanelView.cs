/*
 * Purchase panel with three states: waiting, failed and succeeded. Init shows waiting, then the
 * caller reports the result through PurchaseSucceeded or PurchaseFailed. Each state swaps its
 * header and content objects by scale, and the exit button is only enabled once a result is shown.
 */
using ObreMex.Utils.Networking;
using strange.extensions.mediation.impl;
using UnityEngine;

public class IAPPPurchasePanelView : View
{
    public GameObject exitButton;
    public GameObject waitingPurhcaseHeader;
    public GameObject failedPurhcaseHeader;
    public GameObject succeededPurhcaseHeader;
    public GameObject waitingPurhcaseContent;
    public GameObject failedPurhcaseContent;
    public GameObject failedPurhcaseMaybenoInternetContent;
    public GameObject succeededPurhcaseContet;

    #region PUBLIC METHODS AND RUN AWAY FUNCTIONS, THE WORKFLOW COME

    public void Init()
    {
        ShowWaitingPurchaseUI();
    }

    public void PurchaseSucceeded()
    {
        ShowSucceededPurchaseUI();
    }

    public void PurchaseFailed()
    {
        ShowFailedPurchaseUI();
    }

    #endregion

    #region VIEW'S UI

    private void ShowWaitingPurchaseUI()
    { 
        showGO(waitingPurhcaseHeader);
        showGO(waitingPurhcaseContent);

        hideGO(failedPurhcaseHeader);
        hideGO(failedPurhcaseContent);
        hideGO(failedPurhcaseMaybenoInternetContent);
        hideGO(succeededPurhcaseHeader);
        hideGO(succeededPurhcaseContet);

        // The exit button is hidden while waiting, so the panel cannot be closed before a result
        // arrives.
        exitButton.SetActive(false);
    }

    private void ShowFailedPurchaseUI()
    { 
        hideGO(waitingPurhcaseHeader);
        hideGO(waitingPurhcaseContent);

        showGO(failedPurhcaseHeader);
        // The failure content depends on the reachability flag at the moment of failure: the
        // general failure content, or the content for a possible lack of internet.
        if(InternetCheckerRawWWW.InternetIsReachable)
        {
            showGO(failedPurhcaseContent);
        }
        else
        {
            showGO(failedPurhcaseMaybenoInternetContent);
        }        
        

        hideGO(succeededPurhcaseHeader);
        hideGO(succeededPurhcaseContet);

        exitButton.SetActive(true);
    }

    private void ShowSucceededPurchaseUI()
    { 
        hideGO(waitingPurhcaseHeader);
        hideGO(waitingPurhcaseContent);

        hideGO(failedPurhcaseHeader);
        hideGO(failedPurhcaseContent);

        showGO(succeededPurhcaseHeader);
        showGO(succeededPurhcaseContet);

        exitButton.SetActive(true);
    }

    #endregion

    /// <summary>
    /// Hides by zero scale rather than SetActive, so the objects stay active; only the exit button
    /// is toggled with SetActive.
    /// </summary>
    private void hideGO(GameObject goToHide)
    {
        goToHide.transform.localScale = Vector3.zero;
    }

    private void showGO(GameObject goToShow)
    {
        goToShow.transform.localScale = Vector3.one;
    }
}
