/*
 * Maps four evil character ids to boss display names.
 */
using UnityEngine;

public class BossNameBijector
{
	public static string GetBossNameById(IDCharacters charact)
	{
		// Any id not matched by the switch falls through, so the method returns this empty string.
		string bossName = string.Empty;

		switch (charact) 
		{
		case IDCharacters.MR_BEEN_EVIL:
			bossName = "Devy Man";
			break;

		case IDCharacters.JOHN_ONE_EYE_EVIL:
			bossName = "John One Eye";
			break;

		case IDCharacters.VAMPY_MAN_EVIL:
			bossName = "Vampy Man";
			break;

		case IDCharacters.MOONIEMAN_EVIL:
			bossName = "Moonie Man";
			break;
		}//chiudo switch.

		return bossName;
	}
}
