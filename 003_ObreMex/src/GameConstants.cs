/// <summary>
/// Holds game-wide tuning values as compile-time constants, grouped into nested static classes and
/// enums, plus one mutable static field. Because these values are const, any code compiled against
/// them embeds the value itself, so changing one only takes effect once the code that uses it is
/// rebuilt.
/// </summary>
public class GameConstants
{
	public const string CURRENT_APP_VERSION = "1.3.2";
	public const int BASE_POINTS_FOR_NUME_IN_FINAL_ANIMATION = 500;
	public const int BASE_INCREMENT_FOR_NUME_IN_FINAL_ANIMATION = 0;
	public const int BOSS_ATTACK_DEALLOW_AFTER_TRIP = 1;
	public const float BOSS_POWER_LERP_END_Y_TO_SUBSTRACT = 5f;


	public const int FACEBOOK_PROFILE_IMAGE_WIDTH = 256;
	public const int FACEBOOK_PROFILE_IMAGE_HEIGHT = 256;
	public const float GP_POSITION_X = 0f;
	public const float GP_POSITION_Y = 0f;
	public const float FOXY_BOSS_ADDITIVE_OFFSET = 5f;

	public const float BACK_TO_PARENT_MIN_DISTANCE_FOR_SOUND = 8.5f;
	public const int MULTIPLIER_REWARD_FACTOR = 10;
	public const string IOS_APP_ID = "YOUR_IOS_APP_ID";
	public const int MAX_LEVEL_IN_BETA1 = 80;
	/// <summary>
	/// Matches MAX_LEVEL_IN_BETA1, and also the last boss level LEV_BOSS5, so the final level is a
	/// boss level.
	/// </summary>
	public const int NUMBER_OF_LEVELS = 80;
	public const int DEFAULT_DEV_LEV_NUMBER = 9999;

	public const int INITIAL_BOOSTER_QNT_ZERO = 0;
	public const int INITIAL_BOOSTER_QUANTITY = 3;
	public const int INITIAL_ADDY_ELEMENT_BOOSTER_QUANTITY = 5;
	public const int FIRST_LOGIN_GIFT_QUANTITY = 20;

	public const int GREATES_LEV_FOR_ACHIEVEMENTS = 35;

	/// <summary>
	/// Seconds between a level being shown and its gameplay starting: the 0.5 s the other ways
	/// into a level wait too, past the 0.2 s fade-out.
	/// </summary>
	public const float WAITIME_BTW_LEVELVISUALIZATION_AND_FUNCTIONALSTART = 0.5f;

	/// <summary>
	/// Not a constant but shared mutable state that any caller can change. It starts at -1, which
	/// lies outside every array index range, so it cannot equal a real index until something
	/// assigns it.
	/// </summary>
	public static int lastIndexWordShowed = -1;

	public static class CoinsInGP {
		public const int MULTIPLIER_REWARD_COINS_AMOUNT = 20;
		public const int COINS_EARNED_FOR_EACH_CNT_JUMP = 2;
		public const int COINS_EARNED_FOR_CNT = 20;
		public const int COINS_EARNED_FOR_NUMBER_TRIP = 6;
	}

	public static class GPGenerators {
		public static class ByMoves
		{
			public const int META_INF_MIN = 4;
			public const int META_INF_MAX = 7;

			public const int META_SUP_MIN = 8;
			public const int META_SUP_MAX = 11;
		}

		public static class ByRates {
			public const float MTS_GLOBAL_SPAWN_RATE = 0.2f;
		}
	}

	[System.Serializable]
	public enum LevelDinamycState {
		STARTED,
		PASSED, 
		FAILED
	}

	public static class LEVELS {
		public const int COINS_1_STAR = 100;
		public const int COINS_2_STARS = 200;
		public const int COINS_3_STARS = 300;
		public enum STARS
		{
			/// <summary>
			/// ONE_STAR is 0, so each value is the star count minus one. Casting a raw count of 3
			/// gives no named member.
			/// </summary>
			ONE_STAR = 0, TWO_STAR, THREE_STAR
		}
	}

	public enum LevelProgressState {
		/// <summary>
		/// Only three distinct values exist, 0, 1 and 2, and every alias below shares one of them.
		/// Comparisons and switches therefore cannot tell an alias from its base name, and ToString
		/// on a value may return any of its equally valued names.
		/// </summary>
		BLOCKED, PASSED, CURRENT_TO_PLAY,

		// The names the callers use, each for the state it means.
		BLOCCATO = BLOCKED, Block = BLOCKED, Locked = BLOCKED, GREYED = BLOCKED, ALREADY_PLAYED_LS = BLOCKED,
		PASSATO = PASSED, FINISHEDSTATE = PASSED, FormerCTP = PASSED, ALREADY_PLAYED = PASSED, PLAYED_NEVER_PASSED = PASSED,
		CTP = CURRENT_TO_PLAY, Pln_Playable = CURRENT_TO_PLAY, PLAYABLESTATE = CURRENT_TO_PLAY, PASSED_AND_CTP = CURRENT_TO_PLAY,
		NEVER_PLAYED = CURRENT_TO_PLAY, NewLevelNeverPlayed = CURRENT_TO_PLAY, HAVENT_PLAYED = CURRENT_TO_PLAY
	}

	public static class Lives {
		/// <summary>
		/// 1800 seconds is 30 minutes per regenerated life.
		/// </summary>
		public const int SECONDS_TO_REGENERATE_ONE_LIFE = 1800;
	}
}
