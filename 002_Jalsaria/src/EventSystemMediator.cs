/*
 * Passes the toggle signal to the event-system view only when ToggleeUtility.amITheOne says the
 * signal's name is this view's, so input handling can be switched off and on. init runs before the
 * listener is added, so the name and EventSystem are already set.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.mediation;

public class EventSystemMediator : Mediator 
{
    [Inject]
    public EventSystemView eventSystemView { get;set;}

    [Inject]
    public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}

    public override void OnRegister() 
    {
        eventSystemView.init();
        toggleStateDDDSignal.AddListener(toggleIt);
    }

    public override void OnRemove()
    {
        toggleStateDDDSignal.RemoveListener(toggleIt);
    }

    void toggleIt(GOToggleeName goToggleeName, ToggleState toggleState)
    {
        if (ToggleeUtility.amITheOne(eventSystemView, goToggleeName))
        {
            eventSystemView.toggleMe(toggleState);
        }
    }
}
