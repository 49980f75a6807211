/*
 * Calls the injected BoardView's init once this mediator is registered.
 */
using UnityEngine;

public class BoardMediator : strange.extensions.mediation.impl.Mediator 
{		
	[Inject]public BoardView boardView{get;set;}

	public override void OnRegister ()
	{
		boardView.init();
	}

	public override void OnRemove ()
	{
	
	}
}
