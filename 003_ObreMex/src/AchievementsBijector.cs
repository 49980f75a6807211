/*
 * Maps each achievement enum value to an AchievementInfoObject built from its store id string and
 * offers static queries over that one shared table. Six entries are additionally bound to a level.
 * Every query walks the table in dictionary enumeration order and filters on the info object's
 * flags: whether an entry is level-bound, its level, and whether it is achieved and reported. The
 * table is a public static field, so all callers read and can change the same dictionary.
 */
using System.Collections.Generic;

public static class AchievementsBijector {
	public const string IDSTORE_VIB_DEFEATER = "ACHIEVEMENT_ID_PLACEHOLDER_01"; 
	public const string IDSTORE_UNLOCK_CESTINO = "ACHIEVEMENT_ID_PLACEHOLDER_02";
	public const string IDSTORE_UNLOCK_GUANTO = "ACHIEVEMENT_ID_PLACEHOLDER_03";
	public const string IDSTORE_RESCUE1_BLUENY = "ACHIEVEMENT_ID_PLACEHOLDER_04";
	public const string IDSTORE_RESCUE2_FURY = "ACHIEVEMENT_ID_PLACEHOLDER_05";
	public const string IDSTORE_RESCUE3_MELONY = "ACHIEVEMENT_ID_PLACEHOLDER_06";
	public const string IDSTORE_TAKE_SELFIE = "ACHIEVEMENT_ID_PLACEHOLDER_07";
	public const string IDSTORE_ALL_MULT_10 = "ACHIEVEMENT_ID_PLACEHOLDER_08";
	public const string IDSTORE_SUPER_JUMP = "ACHIEVEMENT_ID_PLACEHOLDER_09";
	public const string IDSTORE_MEGA_JUMP = "ACHIEVEMENT_ID_PLACEHOLDER_10";
	public const string IDSTORE_EXTREME_JUMP = "ACHIEVEMENT_ID_PLACEHOLDER_11";
	public const string IDSTORE_DOUBLE_TRIPPASTIC = "ACHIEVEMENT_ID_PLACEHOLDER_12";
	public const string IDSTORE_TRIPLE_TRIPPASTIC = "ACHIEVEMENT_ID_PLACEHOLDER_13";
	
	/// <summary>
	/// Six entries are built with SetAsAchievedAfterLevel using distinct levels (10, 15, 25, 11,
	/// 22, 33); the rest are built from a store id alone.
	/// </summary>
	public static Dictionary<IDAchievements, AchievementInfoObject> AchieveInfoTable = 
		new Dictionary<IDAchievements, AchievementInfoObject>() {			
			{IDAchievements.A0_VIB_DEFEATER, new AchievementInfoObject(IDSTORE_VIB_DEFEATER).SetAsAchievedAfterLevel(10)},
			{IDAchievements.A1_UNLOCK_CESTINO, new AchievementInfoObject(IDSTORE_UNLOCK_CESTINO).SetAsAchievedAfterLevel(15)},
			{IDAchievements.A2_UNLOCK_GUANTO, new AchievementInfoObject(IDSTORE_UNLOCK_GUANTO).SetAsAchievedAfterLevel(25)},
			{IDAchievements.R1_RESCUE_BLUENY, new AchievementInfoObject(IDSTORE_RESCUE1_BLUENY).SetAsAchievedAfterLevel(11)},
			{IDAchievements.R2_RESCUE_FURY, new AchievementInfoObject(IDSTORE_RESCUE2_FURY).SetAsAchievedAfterLevel(22)},
			{IDAchievements.R3_RESCUE_MELONY, new AchievementInfoObject(IDSTORE_RESCUE3_MELONY).SetAsAchievedAfterLevel(33)},
			{IDAchievements.A4_TAKE_FIRST_SELFIE, new AchievementInfoObject(IDSTORE_TAKE_SELFIE)},
			{IDAchievements.A5_ALL_MULT_10, new AchievementInfoObject(IDSTORE_ALL_MULT_10)},			
			{IDAchievements.A6_SUPER_JUMP, new AchievementInfoObject(IDSTORE_SUPER_JUMP)},
			{IDAchievements.A7_MEGA_JUMP, new AchievementInfoObject(IDSTORE_MEGA_JUMP)},
			{IDAchievements.A8_EXTREME_JUMP, new AchievementInfoObject(IDSTORE_EXTREME_JUMP)},
			{IDAchievements.A9_DOUBLE_TRIPPASTIC, new AchievementInfoObject(IDSTORE_DOUBLE_TRIPPASTIC)},
			{IDAchievements.A10_TRIPLE_TRIPPASTIC, new AchievementInfoObject(IDSTORE_TRIPLE_TRIPPASTIC)}
	};

	/// <summary>
	/// Returns the first level-bound entry, in enumeration order, whose level equals the argument;
	/// the !rVal guard keeps a later match from overwriting it. When no entry has that level it
	/// returns false and sets the out value to ID_NULL.
	/// </summary>
	public static bool IfToAchieveAfterLevelGetIDAchievement(int level, out IDAchievements idAchievement) {
		bool rVal = false;
		IDAchievements iDAchievement = IDAchievements.ID_NULL;
		foreach (KeyValuePair<IDAchievements, AchievementInfoObject> pair in AchieveInfoTable) {
			if (pair.Value.isToAchieveAfterLevelPassed()) {
				if (!rVal && level == pair.Value.getLevelToPassToAchieveIt()) {
					iDAchievement = pair.Key;
					rVal = true;
				}
			}
		}
		idAchievement = iDAchievement;
		return rVal;
	}
	
	/// <summary>
	/// Collects the ids of level-bound entries; the result is an empty array, not null, when none
	/// qualify.
	/// </summary>
	public static IDAchievements[] getAllIDAchievementsBindedToLevels() {
		List<IDAchievements> achs = new List<IDAchievements>();
		foreach (KeyValuePair<IDAchievements, AchievementInfoObject> pair in AchieveInfoTable) {
			if (pair.Value.isToAchieveAfterLevelPassed()) {
				achs.Add(pair.Key);
			}
		}
		return achs.ToArray();
	}
	
	/// <summary>
	/// Uses the same level-bound filter but returns the info objects instead of their ids.
	/// </summary>
	public static AchievementInfoObject[] getAllAchievementsInfoObjBindedToLevels() {
		var achs = new List<AchievementInfoObject>();
		foreach (KeyValuePair<IDAchievements, AchievementInfoObject> pair in AchieveInfoTable) {
			if (pair.Value.isToAchieveAfterLevelPassed()) {
				achs.Add(pair.Value);
			}
		}
		return achs.ToArray();
	}
	
	/// <summary>
	/// Gathers every entry that is achieved but not yet reported. The out array stays null rather
	/// than empty when nothing qualifies, so callers must check the return value before using it.
	/// </summary>
	public static bool getAchievedButNotReportedIfAny(out IDAchievements[] incriminati) {
		bool rVal = false;
		List<IDAchievements> keys = new List<IDAchievements>();
		incriminati = null;

		foreach (KeyValuePair<IDAchievements, AchievementInfoObject> pair in AchieveInfoTable) {
			if (pair.Value.isItAchieved() && !pair.Value.isItReported()) {
				keys.Add(pair.Key);
				rVal = true;
			}
		}
		
		if (rVal) {
			incriminati = keys.ToArray();
		}
		return rVal;
	}

}
