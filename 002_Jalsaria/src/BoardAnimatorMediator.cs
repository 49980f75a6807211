/*
 * Relays four board signals (enter, negative exit, positive exit and resume) to the matching
 * BoardAnimatorView method, which sets an animator trigger. The view's Animator is fetched in init
 * on register, and every listener is detached in OnRemove.
 */
using strange.extensions.mediation.impl;

public class BoardAnimatorMediator : Mediator 
{
	[Inject]
	public BoardAnimatorView boardAnimatorView { get; set; }

	[Inject]
	public BoardEnterInSceneDDDSignal boardEnterInSceneDDDSignal { get; set; }

	[Inject]
	public BoardNegativeExitFromSceneDDDSignal boardNegativeExitFromSceneDDDSignal { get; set; }

	[Inject]
	public BoardPositiveExitFromSceneDDDSignal boardPositiveExitFromSceneDDDSignal { get; set; }

	[Inject]
	public BoardResumeInSceneDDDSignal boardResumeInSceneDDDSignal { get; set; }

	public override void OnRegister()
	{
		// Runs before the listeners are added, so the Animator is already cached by the time any
		// trigger is set.
		boardAnimatorView.init();
		boardEnterInSceneDDDSignal.AddListener(enterInScene);
		boardNegativeExitFromSceneDDDSignal.AddListener(negativeExitFromScene);
		boardPositiveExitFromSceneDDDSignal.AddListener(positiveExitFromScene);
		boardResumeInSceneDDDSignal.AddListener(resumeInScene);
	}

	public override void OnRemove()
	{
		boardEnterInSceneDDDSignal.RemoveListener(enterInScene);
		boardNegativeExitFromSceneDDDSignal.RemoveListener(negativeExitFromScene);
		boardPositiveExitFromSceneDDDSignal.RemoveListener(positiveExitFromScene);
		boardResumeInSceneDDDSignal.RemoveListener(resumeInScene);
	}

	private void enterInScene()
	{
		boardAnimatorView.enterInScene();
	}

	private void negativeExitFromScene()
	{
		boardAnimatorView.negativeExitFromScene();
	}

	private void positiveExitFromScene()
	{
		boardAnimatorView.positiveExitFromScene();
	}

	private void resumeInScene()
	{
		boardAnimatorView.resumeInScene();
	}
}
