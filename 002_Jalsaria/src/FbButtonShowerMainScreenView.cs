/*
 * Shows exactly one of two objects, the logged-in state or the not-logged state. OnEnable reads
 * the current login status from FbManager, and the mediator's calls keep the view in step while it
 * stays enabled.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FbButtonShowerMainScreenView : View
{
    public GameObject LoggedState;
    public GameObject NotLoggedState;

    public FbButtonShowerMainScreenView()
    { }

    public void OnEnable()
    {
        if (FbManager.IsLogged())
            SetLoggedState();
        else
            SetNotLoggedState();
    }

    public void Init() { }

    public void LoginSuccessfull()
    {
        SetLoggedState();
    }

    public void Logout()
    {
        SetNotLoggedState();
    }

    void SetNotLoggedState()
    {
        NotLoggedState.SetActive(true);
        LoggedState.SetActive(false);
    }

    void SetLoggedState()
    {
        LoggedState.SetActive(true);
        NotLoggedState.SetActive(false);
    }
}
