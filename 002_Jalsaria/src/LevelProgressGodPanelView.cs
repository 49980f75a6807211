/*
 * Debug panel helpers that drive LevelProgressTestView with the star count chosen in
 * StarsManagerInGodPanel, or reset its progress.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class LevelProgressGodPanelView : MonoBehaviour
{
	public StarsManagerInGodPanel StarsManager;
	public LevelProgressTestView LevProgressManager;

	public void LevelUp(int numberOfLevel)
	{
		LevProgressManager.stars = StarsManager.starsToAchieve;
		// PassCTP runs numberOfLevel times; zero or a negative value passes nothing but the model
		// is still saved.
		for (int i = 0; i < numberOfLevel; i++)
			LevProgressManager.PassCTP ();
		LevProgressManager.trippyLevelProgressModel.SaveOnDisk ();
	}

	public void ResetProgress()
	{
		LevProgressManager.ResetLevelProgresses ();
	}
}
