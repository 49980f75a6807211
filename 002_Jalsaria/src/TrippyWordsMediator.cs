/*
 * Forwards each trippy-word path from the show signal to TrippyWordsView, which instantiates it.
 * Unlike the other mediators here, it has no init step.
 */
using strange.extensions.mediation.impl;

public class TrippyWordsMediator : Mediator 
{
	[Inject]
	public TrippyWordsView trippyWordsView { get; set; }

	[Inject]
	public ShowTrippyWordDDDSignal showTrippyWordDDDSignal { get; set; }

	public override void OnRegister()
	{
		showTrippyWordDDDSignal.AddListener(showIt);
	}

	public override void OnRemove()
	{
		showTrippyWordDDDSignal.RemoveListener(showIt);
	}

	private void showIt(string trippyWordName)
	{
		trippyWordsView.showWord(trippyWordName);
	}
}
