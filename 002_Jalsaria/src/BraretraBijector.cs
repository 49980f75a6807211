using System;
using UnityEngine;

public static class BraretraBijector {

	/// <summary>
	/// Maps each boss to its selfie prefab under Resources; any other id throws.
	/// </summary>
	public static UnityEngine.Object GetBraretraResForThisBoss(IDCharacters idCharacter)
	{
		string resPath;
		switch (idCharacter)
		{
		    case IDCharacters.BeenBoss:
				resPath = "Dalravo/J1_MrBeenSelfieGO";
				break;
			case IDCharacters.MoonieManBoss:
				resPath = "Dalravo/J2_MoonieManSelfieGO";
				break;
			case IDCharacters.VampyManBoss:
				resPath = "Dalravo/J3_VampyManSelfieGO";
				break;
			case IDCharacters.JohnOneEyeBoss:
				resPath = "Dalravo/J4_JohnOneEyeSelfieGO";
				break;
			case IDCharacters.JustyManBoss:
				resPath = "Dalravo/J5_JustyManSelfieGO";
				break;
			default:
				throw new InvalidOperationException("Invalid BRARETRA character id for selfie: " + idCharacter);
		}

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
		int levelNumber = -1;
		
		switch(bossID)
		{
		case IDCharacters.BeenBoss:
			levelNumber = 10;
			break;
		case IDCharacters.MoonieManBoss:
			levelNumber = 25;
			break;
		case IDCharacters.VampyManBoss:
			levelNumber = 40;
			break;
		case IDCharacters.JohnOneEyeBoss:
			levelNumber = 60;
			break;
		case IDCharacters.JustyManBoss:
			levelNumber = 80;
			break;
		default:
			levelNumber = -1;
			break;
		}
		
		return levelNumber;
	}
}
