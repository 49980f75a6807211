/*
 * Mediator that initialises its view on registration and, while registered, passes a toggle on to
 * the view only when the toggle name matches that view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;
using strange.extensions.signal.impl;

public class HighlightSerpeUISupMediator : Mediator {
	
	[Inject]
	public HighlightSerpeUISupView highlightSerpeUISupView { get; set; }
	
	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}
	
	public override void OnRegister()
	{
		highlightSerpeUISupView.Init ();
		
		toggleStateDDDSignal.AddListener(toggleIt);
	}
	
	public override void OnRemove()
	{
		// Removing the listener stops a removed view from reacting to later toggles.
		toggleStateDDDSignal.RemoveListener(toggleIt);
	}
	
	private void toggleIt(GOToggleeName goToggleName, ToggleState toggleState)
	{
		if(ToggleeUtility.amITheOne(highlightSerpeUISupView, goToggleName))
		{
			highlightSerpeUISupView.HighlightMe(toggleState);
		}
	}
}
