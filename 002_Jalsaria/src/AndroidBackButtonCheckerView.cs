/*
 * Polls the Escape key every frame, which Unity reports for the Android back button, and
 * dispatches the back-pressed signal only while the toggle state set by its mediator is Active.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class AndroidBackButtonCheckerView : ToggleeView
{
    [Inject]
    public AndroidBackButtonPressedDDDSignal androidBackButtonPressedDDDSignal { get; set; }
    
    /// <summary>
    /// Holds the enum's default value until SetCheckerToggleState is first called.
    /// </summary>
    private ToggleState myToggleState;

    public void Init()
    {
        this.goToggleeName = GOToggleeName.AndroidBackButtonChecker;
    }

    public void SetCheckerToggleState(ToggleState state)
    {
        this.myToggleState = state;
    }

    void Update()
    {
        if (myToggleState == ToggleState.Active)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (androidBackButtonPressedDDDSignal != null)
                {
                    androidBackButtonPressedDDDSignal.Dispatch();
                }
            }
        }
    }
}
