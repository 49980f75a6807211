using UnityEngine;

public class BossNameBijector
{
	/// <summary>
	/// Returns an empty string, never null, for any character without a boss name.
	/// </summary>
	public static string GetBossNameById(IDCharacters charact)
	{
		string bossName = string.Empty;

		switch (charact) 
		{
		case IDCharacters.TERRA:
			bossName = "Devy Man";
			break;

		case IDCharacters.SPAZIO:
			bossName = "John One Eye";
			break;

		case IDCharacters.FANTASMA:
			bossName = "Vampy Man";
			break;

		case IDCharacters.LUNA:
			bossName = "Moonie Man";
			break;
		}//chiudo switch.

		return bossName;
	}
}
