/// <summary>
/// Ties level numbers to in-game events: the levels that hold bosses, the rescue levels, and the
/// level at which each booster unlocks. InfoLevelName then supplies the prefixes, suffix and digit
/// width used to build level object names.
/// </summary>
public class LevelsEvents
{
	public LevelsEvents()
	{
	}

	public static class Bosses {
		public const int LEV_BOSS1 = 10;
		public const int LEV_BOSS2 = 25;
		public const int LEV_BOSS3 = 40;
		public const int LEV_BOSS4 = 60;
		public const int LEV_BOSS5 = 80;
	}
	
	public static class RescueNumes {
		public const int LEV_RESCUE1 = 11;
		public const int LEV_RESCUE2 = 22;
		public const int LEV_RESCUE3 = 33;
	}

	public static class Unlockment {
		public const int LEV_UNLOCK_PAINTBRUSH = 1;
		public const int LEV_UNLOCK_DICE = 2;
		public const int LEV_UNLOCK_BALLOON = 4;
		public const int LEV_UNLOCK_SUPER_PAINTBRUSH = 6;
		public const int LEV_UNLOCK_HOT_AIR_BALLOON = 7;
		public const int LEV_UNLOCK_SUPER_DICE = 8;
		public const int LEV_UNLOCK_SWAPPER = 12;
		public const int LEV_UNLOCK_BOOMERANG = 13;
		public const int LEV_UNLOCK_CLAW = 16;
		/// <summary>
		/// This is listed out of numeric order, since 15 comes before the claw's 16.
		/// </summary>
		public const int LEV_UNLOCK_CESTINO = 15;
		public const int LEV_UNLOCK_GUANTO = 25;
	}
}

public class InfoLevelName
{
	public const string PREFIX_STRING_NAME_LEVEL = "Level_";
	public const string PREFIX_LEVEL_SETTINGS_NAME = "LevelSettings_";
	/// <summary>
	/// A width of four digits holds level numbers up to 9999, which is the value of
	/// GameConstants.DEFAULT_DEV_LEV_NUMBER.
	/// </summary>
	public const int DIGITS_FOR_LEVEL_NUMBER = 4;
	public const string POSTFIX_ROOT_GO = "_BootRootGO";
}
