/*
 * Forwards each dispatched tutorial level number to the putter view, which loads that level's
 * tutorial. On register it initializes the view and adds the listener; on removal it removes the
 * listener.
 */
using strange.extensions.mediation.impl;

public class TutorialLevelPutterMediator : Mediator {

	[Inject]
	public TutorialLevelPutterView tutorialLevelPutterView{ get; set; }

	[Inject]
	public SetTutorialLevelDDDSignal setTutorialLevelDDDSignal{ get; set; }

	public override void OnRegister()
	{
		tutorialLevelPutterView.Init();
		setTutorialLevelDDDSignal.AddListener(SetTutorialLevel);
	}

	public override void OnRemove()
	{
		setTutorialLevelDDDSignal.RemoveListener(SetTutorialLevel);
	}

	private void SetTutorialLevel(int levelNumber)
	{
		tutorialLevelPutterView.AddTutorialMomentCactcher(levelNumber);
	}

}
