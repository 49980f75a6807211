/*
 * Builds the gameplay target display for a level. SetTargetInScene asks LevelSettingsDataBanker
 * for the target type and runs one setup method, which instantiates a prefab under this transform
 * through InstantiateAndPutTargetGo and passes the level's data to the prefab's component. Boss
 * and save-element levels also dispatch initializeGraphicBossLifeSignal and add an attack
 * animation manager loaded from Resources. Earlier targets are not cleared here;
 * clearTargetInScene is a separate call.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TargetInGPManagerView : View {

	public GameObject ScoreTargetGo,ThirdTargetTypeGo,BossTargetGo,SaveElementTargetGo;

	[Inject]
	public InitializeGraphicBossLifeSignal initializeGraphicBossLifeSignal{ get; set;}



	public TargetInGPManagerView ()
	{
	}

	public void Init ()
	{
		
	}

	public void SetTargetInScene (int levelNumber)
	{
		GameplayTarget gpTarget = LevelSettingsDataBanker.GetGameplayTargetType (levelNumber);

		// A target type without a case here creates nothing.
		switch(gpTarget){
		case GameplayTarget.ScoreTarget:
			SetScoreLevelTarget (levelNumber);
			break;
		case GameplayTarget.ThirdTargetType:
			SetThirdTypeTargetGO (levelNumber);
			break;
		case GameplayTarget.BossLevel:
			SetBossLevelTarget (levelNumber);
			break;
		case GameplayTarget.SaveElementLevel:
			SetSaveElementLevelTarget (levelNumber);
			break;
		}
	}

	/// <summary>
	/// Removes only the child at index 0, and Destroy takes effect at the end of the frame, so
	/// childCount still counts it until then.
	/// </summary>
	public void clearTargetInScene()
	{
		if (transform.childCount > 0) {
			Destroy (transform.GetChild (0).gameObject);
		}
	}

	void SetScoreLevelTarget (int levelNumber)
	{
		GameObject scoreTargetInstance = InstantiateAndPutTargetGo (ScoreTargetGo);
		// The score shown is the Star1 score from the data banker.
		int scoreTarget = LevelSettingsDataBanker.GetScoreForStar (IdStars.Star1, levelNumber);
		scoreTargetInstance.GetComponent<ScoreTargetInGPView> ().SetScoreTargetLevel (scoreTarget);
	}


	void SetThirdTypeTargetGO (int levelNumber)
	{
		GameObject ThirdTypeTargetInstance = InstantiateAndPutTargetGo (ThirdTargetTypeGo);
		ThirdTypeTargetInstance.GetComponent<ThirdTargetTypeInGpView> ().SetTargets (levelNumber);
	}

	void InstantiateAttackToBossAnimationManager ()
	{
		GameObject attackToBossAnimationManager = InstantiateAndPutTargetGo(Resources.Load<GameObject>("Boss/AttackToBossAnimationManager"));
		attackToBossAnimationManager.GetComponentInChildren<AttackToBossAnimationManagerView> ().Initialize ();
		attackToBossAnimationManager.GetComponentInChildren<AttackToBossFeedbackHandlerView> ().setHandlerSoundsForABoss ();
	}

	/// <summary>
	/// Uses the same AttackToBossAnimationManagerView component as the boss version; only the
	/// prefab path and the sound setup call differ.
	/// </summary>
	void InstantiateAttackToCageAnimationManager ()
	{
		GameObject attackToCageAnimationManager = InstantiateAndPutTargetGo(Resources.Load<GameObject>("Cage/AttackToCageAnimationManager"));
		attackToCageAnimationManager.GetComponentInChildren<AttackToBossAnimationManagerView> ().Initialize ();
		attackToCageAnimationManager.GetComponentInChildren<AttackToBossFeedbackHandlerView> ().setHandlerSoundsForTheCage ();
	}


	/// <summary>
	/// The animation manager is parented before the boss target, so it becomes the earlier child.
	/// </summary>
	void SetBossLevelTarget (int levelNumber)
	{
		initializeGraphicBossLifeSignal.Dispatch ();

		InstantiateAttackToBossAnimationManager ();

		GameObject BossTargetInstance = InstantiateAndPutTargetGo (BossTargetGo);

		IDCharacters bossID = LevelSettingsDataBanker.GetCharacters(levelNumber);

		BossTargetInstance.GetComponent<BossTargetInGpView> ().SetBossTargetDescription (bossID);

	}

	void SetSaveElementLevelTarget (int levelNumber)
	{
		initializeGraphicBossLifeSignal.Dispatch ();

		InstantiateAttackToCageAnimationManager ();

		GameObject SaveElementTargetInstance = InstantiateAndPutTargetGo (SaveElementTargetGo);

		CageElement cageElementID = LevelSettingsDataBanker.GetElementToSave(levelNumber);
		
		SaveElementTargetInstance.GetComponent<SaveElementTargetInGpView> ().SetSaveElementDescription (cageElementID);
	}

	/// <summary>
	/// SetParent keeps world scale by default, which alters localScale; resetting it to one gives
	/// the instance this transform's scale, and its position is snapped to this transform's.
	/// </summary>
	GameObject InstantiateAndPutTargetGo(GameObject targetGo) {
		GameObject istance = Instantiate (targetGo);
		istance.transform.SetParent (transform);
		istance.transform.position = transform.position;
		istance.transform.localScale = Vector3.one;
		return istance;
	}
}
