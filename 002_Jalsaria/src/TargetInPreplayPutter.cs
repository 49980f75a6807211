/*
 * Shows a level's target on the preplay screen. SetTargetInScene first destroys the existing
 * child, then reads the target type from LevelSettingsDataBanker. It instantiates the matching
 * preplay prefab under this transform, snaps it to this position and passes the level's data to
 * its component. Unlike the gameplay version, boss levels add no animation manager and dispatch no
 * signal, and all placement code is written inline.
 */
using UnityEngine;

public class TargetInPreplayPutter : MonoBehaviour
{
	public GameObject BossTargetInPreplay,SaveElementTargetInPreplay,ScoreTargetInPreplay,ThirdTargetTypeInPreplay;


	public void SetTargetInScene (int levelNumber)
	{
		// Destroy is deferred to the end of the frame, so the old child still exists next to the
		// new one until then; only the first child is removed.
		clearTargetInScene ();

		GameplayTarget gpTarget = LevelSettingsDataBanker.GetGameplayTargetType (levelNumber);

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

	public void clearTargetInScene()
	{
		if (transform.childCount > 0) {
			Destroy (transform.GetChild (0).gameObject);
		}
	}

	void SetScoreLevelTarget (int levelNumber)
	{
		GameObject scoreTargetInstance = Instantiate (ScoreTargetInPreplay);
		scoreTargetInstance.transform.SetParent (transform);
		scoreTargetInstance.transform.position = transform.position;
		scoreTargetInstance.transform.localScale = Vector3.one;

		scoreTargetInstance.GetComponent<ScoreTargetInPreplaySetter> ().SetScoreText (LevelSettingsDataBanker.GetScoreForStar (IdStars.Star1, levelNumber));
	}


	void SetThirdTypeTargetGO (int levelNumber)
	{
		GameObject ThirdTypeTargetInstance = Instantiate (ThirdTargetTypeInPreplay);
		ThirdTypeTargetInstance.transform.SetParent (this.transform);
		ThirdTypeTargetInstance.transform.position = transform.position;
		// This target alone is scaled to 1.3 in x and y instead of Vector3.one.
		ThirdTypeTargetInstance.transform.localScale = new Vector3 (1.3f, 1.3f);

		ThirdTypeTargetInstance.GetComponent<ThirdTargetTypeInPreplay> ().SetTargets (levelNumber);
	}

	void SetBossLevelTarget (int levelNumber)
	{
		GameObject BossTargetInstance = Instantiate (BossTargetInPreplay);
		BossTargetInstance.transform.SetParent (transform);
		BossTargetInstance.transform.position = transform.position;
		BossTargetInstance.transform.localScale = Vector3.one;

		IDCharacters bossID = LevelSettingsDataBanker.GetCharacters (levelNumber);

		BossTargetInstance.GetComponent<BossTargetDescriptionSetter> ().SetBossTarget4PreP (bossID);

		// Adds a SortingLayerChanger to this object only long enough to move every sprite in the
		// boss instance to the PanelLayer1 sorting layer, then destroys the component.
		SortingLayerChanger layerChanger = gameObject.AddComponent<SortingLayerChanger> ();
		layerChanger.ChangeAllSpriteSortingLayer (BossTargetInstance.transform, "PanelLayer1");
		Destroy (layerChanger);
	}

	void SetSaveElementLevelTarget (int levelNumber)
	{
		GameObject SaveElementTargetInstance = Instantiate (SaveElementTargetInPreplay);
		SaveElementTargetInstance.transform.SetParent (transform);
		SaveElementTargetInstance.transform.position = transform.position;
		SaveElementTargetInstance.transform.localScale = Vector3.one;

		SaveElementTargetInstance.GetComponent<SaveElementTargetInPreplaySetter> ().SetSaveElementTarget (levelNumber);
	}
}
