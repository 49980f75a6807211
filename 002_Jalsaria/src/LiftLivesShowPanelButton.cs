/*
 * A tap turns touch off, waits 0.13 seconds, asks for the lift-lives panel by resource path, and
 * then turns touch back on. Touch stays off during the wait, so no other tap can start while the
 * previous panel leaves.
 */
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;

public class LiftLivesShowPanelButton : View, IButton {
	private const float TIME_TO_SPAWN_LIFT_LIVES_PANEL = 0.13f; // some one has to wait for the previos buy panel to be gone
	
    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

	[Inject]
	public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

	public void onTap() {    
        // Touch comes back as soon as the panel request is dispatched, not when the panel finishes
        // appearing.
        SuperInvoke.CreateSequence()
           .AddMethod(() => {    toggleTouch4PFastSignal.Dispatch(ToggleState.Disable);  })
           .AddDelay(TIME_TO_SPAWN_LIFT_LIVES_PANEL)
           .AddMethod(() => {          showPanelSignal.Dispatch("UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU");  })
           .AddMethod(() => {   toggleTouch4PFastSignal.Dispatch(ToggleState.Enable);  })
           .Run();

        
	}
}
