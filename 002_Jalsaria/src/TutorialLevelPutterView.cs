/*
 * Loads the tutorial prefab for a level from Resources and instantiates it as a child of this
 * view.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class TutorialLevelPutterView : View {

	//* INIT

	public void Init()
	{
		// Nothing here
	}

	//* TUTORIAL

	public void AddTutorialMomentCactcher(int levelNumber)
	{
		// For example, level 2 gives GP_Resos/TutLevs/TUT_LEV2.
		string tutorialLevelPath = "GP_Resos/TutLevs/TUT_LEV" + levelNumber;

		GameObject tutorialLevelGO = Resources.Load<GameObject>(tutorialLevelPath);
		GameObject tutorialLevelInstance = Instantiate(tutorialLevelGO);
		tutorialLevelInstance.transform.SetParent(this.transform);
	}

}
