/*
 * Builds one tutorial moment per child, in child order, then starts the base catcher.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class TutLevMomentsGrabberView : BaseTutorialMomentCatcher
{

	public void Init()
	{
		InitSequence();
		Initialize();
	}

	private void InitSequence()
	{
		TutEditorMomentView tutorialMoment;
		for(int i = 0; i < transform.childCount; i++)
		{
			tutorialMoment = transform.GetChild(i).GetComponent<TutEditorMomentView>();
			// GetMoment is stored rather than called, so it runs only when its moment is reached.
			sequenzaTutorial.Add(tutorialMoment.GetMoment);
		}
	}
}
