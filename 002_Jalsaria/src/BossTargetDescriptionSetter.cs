/*
 * Fills a boss-target panel with a boss face and a localized text. Both public entry points put
 * the face under Face_Ph first. One then picks a per-boss unlock description key; the other writes
 * the localized "Defeat" word followed by the boss name. An id outside the five listed bosses
 * leaves both face and text unchanged. Every call instantiates a new face copy and removes none
 * placed before.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class BossTargetDescriptionSetter : MonoBehaviour {

	public Transform Face_Ph;
	public GameObject MrBeenFace;
	public GameObject MoonieManFace;
	public GameObject VampyManFace;
	public GameObject JohnOneEyeFace;
	public GameObject JustyManFace;
	public Text DescriptionText;


	public void SetBossTarget4Braretra(IDCharacters boss){
		SetOnlyFace (boss);
		SetAppropriateDescriptionBraretra (boss);
	}

	public void SetBossTarget4PreP(IDCharacters boss){
		SetOnlyFace (boss);
		SetBossNameText (BossBijector.GetBossNameById (boss));
	}

	public void SetOnlyFace(IDCharacters bossId){
		switch (bossId) {
		case IDCharacters.MR_BEEN_EVIL:
			PutFace (MrBeenFace);
			break;
		case IDCharacters.MOONIEMAN_EVIL:
			PutFace (MoonieManFace);
			break;
		case IDCharacters.VAMPY_MAN_EVIL:
			PutFace (VampyManFace);
			break;
		case IDCharacters.JOHN_ONE_EYE_EVIL:
			PutFace (JohnOneEyeFace);
			break;
		case IDCharacters.JUSTY_MAN_EVIL:
			PutFace (JustyManFace);
			break;
		}
	}

	/// <summary>
	/// The copy is parented to Face_Ph and moved onto its position. Its scale is then forced to
	/// one, because SetParent keeps the copy's world scale by default.
	/// </summary>
	private void PutFace(GameObject face){
		GameObject g = Instantiate (face);
		g.transform.SetParent (Face_Ph);
		g.transform.position = Face_Ph.position;
		g.transform.localScale = Vector3.one;
	}

	private void SetBossNameText(string bossName){
		// Joins the localized "CommonKey/Defeat" text and the boss name with a single space.
		DescriptionText.text = ScriptLocalization.Get ("CommonKey/Defeat") + " " + bossName;
	}

	private void SetAppropriateDescriptionBraretra(IDCharacters bossId){
		switch (bossId) {
		case IDCharacters.MR_BEEN_EVIL:
			DescriptionText.text = ScriptLocalization.Get ("Panels/BraretraPanel/LockedSelfie/Defeat2Unlock_01");
			break;
		case IDCharacters.MOONIEMAN_EVIL:
			DescriptionText.text = ScriptLocalization.Get ("Panels/BraretraPanel/LockedSelfie/Defeat2Unlock_02");
			break;
		case IDCharacters.VAMPY_MAN_EVIL:
			DescriptionText.text = ScriptLocalization.Get ("Panels/BraretraPanel/LockedSelfie/Defeat2Unlock_03");
			break;
		case IDCharacters.JOHN_ONE_EYE_EVIL:
			DescriptionText.text = ScriptLocalization.Get ("Panels/BraretraPanel/LockedSelfie/Defeat2Unlock_04");
			break;
		case IDCharacters.JUSTY_MAN_EVIL:
			DescriptionText.text = ScriptLocalization.Get ("Panels/BraretraPanel/LockedSelfie/Defeat2Unlock_05");
			break;
		}
	}
}
