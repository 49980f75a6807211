/*
 * Maps each of the five evil boss ids to its selfie prefab under Resources and to the level where
 * that boss is fought. Any other id throws on the prefab lookup and gets -1 as its level.
 */
using System;
using UnityEngine;

public static class BraretraBijector {

	public static UnityEngine.Object GetBraretraResForThisBoss(IDCharacters idCharacter)
	{
		string resPath;
		switch (idCharacter)
		{
		    case IDCharacters.MR_BEEN_EVIL:
				resPath = "Dalravo/J1_MrBeenSelfieGO";
				break;
			case IDCharacters.MOONIEMAN_EVIL:
				resPath = "Dalravo/J2_MoonieManSelfieGO";
				break;
			case IDCharacters.VAMPY_MAN_EVIL:
				resPath = "Dalravo/J3_VampyManSelfieGO";
				break;
			case IDCharacters.JOHN_ONE_EYE_EVIL:
				resPath = "Dalravo/J4_JohnOneEyeSelfieGO";
				break;
			case IDCharacters.JUSTY_MAN_EVIL:
				resPath = "Dalravo/J5_JustyManSelfieGO";
				break;
			default:
				throw new InvalidOperationException("Invalid BRARETRA character id for selfie: " + idCharacter);
		}

		// Resources.Load returns null when no asset is at the path, so a missing prefab does not
		// throw here.
		return Resources.Load(resPath);
	}

	public static UnityEngine.Object GetBraretraViewerRes()
	{
		return Resources.Load("Dalravo/BraretraViewerCanvasGO");
	}

	/// <summary>
	/// Returns the level where each boss is fought, or -1 for a non-boss id; these must match the
	/// numbers in ShowDalravoPanelCommand.
	/// </summary>
	public static int GetLevelNumberByBossID(IDCharacters bossID)
	{
		// E.g. JOHN_ONE_EYE_EVIL gives 60, while NoneCharacter falls to default and gives -1.
		int levelNumber = -1;
		
		switch(bossID)
		{
		case IDCharacters.MR_BEEN_EVIL:
			levelNumber = 10;
			break;
		case IDCharacters.MOONIEMAN_EVIL:
			levelNumber = 25;
			break;
		case IDCharacters.VAMPY_MAN_EVIL:
			levelNumber = 40;
			break;
		case IDCharacters.JOHN_ONE_EYE_EVIL:
			levelNumber = 60;
			break;
		case IDCharacters.JUSTY_MAN_EVIL:
			levelNumber = 80;
			break;
		default:
			levelNumber = -1;
			break;
		}
		
		return levelNumber;
	}
}
