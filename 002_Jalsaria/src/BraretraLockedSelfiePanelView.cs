/*
 * Fills the locked-selfie panel's boss target from the characters set up for the given level
 * number.
 */
using UnityEngine;

public class BraretraLockedSelfiePanelView  : MonoBehaviour {

	public BossTargetDescriptionSetter bossTargetDescriptionSetter;

	public void SetUpLevelNumber(int levelNumber)
	{
		bossTargetDescriptionSetter.SetBossTarget4Braretra(LevelSettingsDataBanker.GetCharacters(levelNumber));
	}
}
