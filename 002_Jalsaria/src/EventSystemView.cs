/*
 * Sets its toggle name to the game controller event system, caches its EventSystem in init, and
 * enables that EventSystem only for ToggleState.ON, disabling it for every other state.
 */
using strange.extensions.mediation.impl;
using UnityEngine.EventSystems;

public class EventSystemView: ToggleeView 
{
    EventSystem eventSystem;

	public void init () 
    {
        goToggleeName = GOToggleeName.GOTG_GAMECONTROLLER_EVENTSYSTEM;
		eventSystem = GetComponent<EventSystem>();
	}

    public void toggleMe(ToggleState toggleState)
    {
        eventSystem.enabled = (toggleState == ToggleState.ON);
    }
}
