/// <summary>
/// Holds the string keys and region names under which values are saved, grouped by feature in
/// nested classes. Top-level keys stand alone, while several nested classes also define a region
/// name next to their keys. DEFAULT_REGION, AskForReview.REGION and Notification.REGION all use the
/// string "defaultregion", so keys in those groups share one region and must not collide.
/// </summary>
public static class StorageKeys
{
    public const string DEFAULT_REGION = "defaultregion";
    public const string CRYPTO_PSW = "YOUR_CRYPTO_PASSWORD";
    public const string LIVES = "lives";
    /// <summary>
    /// DATA_APP_CLOSED and TIMER_APP_CLOSED are distinct keys ("appclosed" and "timerappclosed").
    /// Changing any value here changes which stored entry is addressed.
    /// </summary>
    public const string DATA_APP_CLOSED = "appclosed";
    public const string TIMER_APP_CLOSED = "timerappclosed";
    public const string COINS = "coins";
    public const string DIAMONDS = "diamonds";
    public const string BGM_STATE = "bgmstate";
    public const string FX_SOUNDS_STATE = "fxsoundsstate";
    public const string FIRST_APP_OPENING = "firstappopening";
    public const string LOCAL_DATA_VERSION = "localdataversion";
    public const string TRIPPY_WHEEL_NEW_SPIN_DATE = "trippywheelnewspindate";

    #region Achievements
    /// <summary>
    /// Each achievement has two keys: an ID string followed by "_Achieved" or by "_ToastShowed".
    /// One ID therefore yields both flags, and the two constants must keep the same ID.
    /// </summary>
    public static class Achievements
    {
        public const string ACHIEVEMENTS_REGION_NAME = "AchievementSystem_Region";
        public const string SUFFIX_4_ACHIEVED = "_Achieved";
        public const string SUFFIX_4_TOAST_SHOWED = "_ToastShowed";

        /// <summary>
        /// Resolves to "CgkIkLCrkNsDEAIQAg_Achieved"; its TOAST_SHOWED partner below is the same ID
        /// followed by "_ToastShowed".
        /// </summary>
        public const string IDSTORE_VIB_DEFEATER_ACHIEVED = "CgkIkLCrkNsDEAIQAg" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_VIB_DEFEATER_TOAST_SHOWED = "CgkIkLCrkNsDEAIQAg" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_UNLOCK_CESTINO_ACHIEVED = "CgkIkLCrkNsDEAIQAw" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_UNLOCK_CESTINO_TOAST_SHOWED = "CgkIkLCrkNsDEAIQAw" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_UNLOCK_GUANTO_ACHIEVED = "CgkIkLCrkNsDEAIQBA" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_UNLOCK_GUANTO_TOAST_SHOWED = "CgkIkLCrkNsDEAIQBA" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_RESCUE1_BLUENY_ACHIEVED = "CgkIkLCrkNsDEAIQBQ" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_RESCUE1_BLUENY_TOAST_SHOWED = "CgkIkLCrkNsDEAIQBQ" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_RESCUE2_FURY_ACHIEVED = "CgkIkLCrkNsDEAIQBg" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_RESCUE2_FURY_TOAST_SHOWED = "CgkIkLCrkNsDEAIQBg" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_RESCUE3_MELONY_ACHIEVED = "CgkIkLCrkNsDEAIQBw" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_RESCUE3_MELONY_TOAST_SHOWED = "CgkIkLCrkNsDEAIQBw" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_TAKE_SELFIE_ACHIEVED = "CgkIkLCrkNsDEAIQCA" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_TAKE_SELFIE_TOAST_SHOWED = "CgkIkLCrkNsDEAIQCA" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_ALL_MULT_10_ACHIEVED = "CgkIkLCrkNsDEAIQCQ" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_ALL_MULT_10_TOAST_SHOWED = "CgkIkLCrkNsDEAIQCQ" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_SUPER_JUMP_ACHIEVED = "CgkIkLCrkNsDEAIQCg" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_SUPER_JUMP_TOAST_SHOWED = "CgkIkLCrkNsDEAIQCg" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_MEGA_JUMP_ACHIEVED = "CgkIkLCrkNsDEAIQCw" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_MEGA_JUMP_TOAST_SHOWED = "CgkIkLCrkNsDEAIQCw" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_EXTREME_JUMP_ACHIEVED = "CgkIkLCrkNsDEAIQDA" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_EXTREME_JUMP_TOAST_SHOWED = "CgkIkLCrkNsDEAIQDA" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_DOUBLE_TRIPPASTIC_ACHIEVED = "CgkIkLCrkNsDEAIQDQ" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_DOUBLE_TRIPPASTIC_TOAST_SHOWED = "CgkIkLCrkNsDEAIQDQ" + SUFFIX_4_TOAST_SHOWED;
        public const string IDSTORE_TRIPLE_TRIPPASTIC_ACHIEVED = "CgkIkLCrkNsDEAIQDg" + SUFFIX_4_ACHIEVED;
        public const string IDSTORE_TRIPLE_TRIPPASTIC_TOAST_SHOWED = "CgkIkLCrkNsDEAIQDg" + SUFFIX_4_TOAST_SHOWED;
    }
    #endregion

    #region AskForReview
    public static class AskForReview
    {
        /// <summary>
        /// This is the same string as StorageKeys.DEFAULT_REGION, so these keys sit in the default
        /// region.
        /// </summary>
        public const string REGION = "defaultregion";
        public const string CAN_SHOW_REVIEW_PANEL = "CanShowReviewPanel";
        public const string APP_VERSION = "AppVersion";
    }
    #endregion

    #region Billing
    public static class Billing
    {
        /// <summary>
        /// The six cached price keys differ only in their trailing tier number, from tier1 to
        /// tier6.
        /// </summary>
        public const string BILLING_REGION_NAME = "diamondcacheregion";

        public const string DIAMOND_CACHED_PRICE_TIER1_KEY = "diamondcachekey_tier1";
        public const string DIAMOND_CACHED_PRICE_TIER2_KEY = "diamondcachekey_tier2";
        public const string DIAMOND_CACHED_PRICE_TIER3_KEY = "diamondcachekey_tier3";
        public const string DIAMOND_CACHED_PRICE_TIER4_KEY = "diamondcachekey_tier4";
        public const string DIAMOND_CACHED_PRICE_TIER5_KEY = "diamondcachekey_tier5";
        public const string DIAMOND_CACHED_PRICE_TIER6_KEY = "diamondcachekey_tier6";
    }
    #endregion

    #region Boosters
    public static class Boosters
    {
        public const string CESTINO_USE = "cestinouse";
        /// <summary>
        /// The constant is named GUANTO_USE, but its key string is "marsupiouse"; the string, not
        /// the field name, is what must stay stable.
        /// </summary>
        public const string GUANTO_USE = "marsupiouse";
        public const string CLEAR_BOARD = "clearboard";
        public const string EXTRA_MOVES = "extramoves";
        public const string SPIN_ROULETTE = "roulette";
    }
    #endregion

    #region Facebook
    public static class Facebook
    {
        /// <summary>
        /// The Facebook keys use their own "fbregion", separate from the default region.
        /// </summary>
        public const string REGION = "fbregion";
        public const string FB_APP_REQUESTS = "fbapprequests";
        public const string FB_FIRST_LOGIN_GIFT_GRANTED = "firstlogingiftgranted";
    }
    #endregion

    #region GameStats
    public static class GameStats
    {
        public const string REGION = "gamestatsregion";
        /// <summary>
        /// A single key for played games, stored under "gamestatsregion".
        /// </summary>
        public const string PLAYED_GAMES = "gamestatskey";
    }
    #endregion

    #region DalravoKeys
    /// <summary>
    /// Although this sits in a DalravoKeys region and the class is named Braretra, its REGION
    /// string is "jovaregion"; code reaches these keys as StorageKeys.Braretra.
    /// </summary>
    public static class Braretra
    {
        public const string REGION = "jovaregion";
        public const string FOLDER = "Selfie";

        /// <summary>
        /// One key per character, in the same order as the five BRARETRA panels in PanelNames.
        /// JOHN_ONE_EYE stores "JohnOnEye".
        /// </summary>
        public const string MR_BEEN = "MrBeen";
        public const string MOONIE_MAN = "MoonieMan";
        public const string VAMPY_MAN = "VampyMan";
        public const string JOHN_ONE_EYE = "JohnOnEye";
        public const string JUSTY_MAN = "JustyMan";

        public const string NOTIFICATION = "jovanotification";
        public const string SWIPE_HINT_ALREADY_SHOWN = "braretraSwipeHint2";
    }
    #endregion

    #region LevelProgress
    public static class LevelProgress
    {
        /// <summary>
        /// Five level-progress keys under the "playerProgresses" region; the region string is camel
        /// case while the keys are all lower case.
        /// </summary>
        public const string REGION = "playerProgresses";
        public const string LEVELS_NUMBER = "levelnumbers";
        public const string LEVELS_PROGRESS_STATE = "levelprogressstate";
        public const string LEVELS_STARS_ACHIEVED = "levelstarsachieved";
        public const string LEVELS_SCORES_REACHED = "levelscorereached";
        public const string LEVELS_NUMBER_SEQUENCE_REACHED = "levelnumbersequencereached";
    }
    #endregion

    #region LifeTime
    public static class LifeTime
    {
        public const string MAX_LIVES = "ltmaxLives";
    }
    #endregion

    #region MT
    public static class MT_ID
    {
        /// <summary>
        /// Nine item IDs, all lower case with no separators; for example, SUPER_PAINTBRUSH is
        /// "superpaintbrush".
        /// </summary>
        public const string PAINTBRUSH = "paintbrush";
        public const string DICE = "dice";
        public const string SUPER_PAINTBRUSH = "superpaintbrush";
        public const string SUPER_DICE = "superdice";
        public const string BALLOON = "balloon";
        public const string HOT_AIR_BALLOON = "hotairballoon";
        public const string NINJA_ERASE = "ninjaerase";
        public const string CLAW = "claw";
        public const string SWAPPER = "swapper";
    }
    #endregion

    #region Notifications
    public static class Notification
    {
        public const string REGION = "defaultregion";

        public const string SHORT_COMEBACK_NOTIF_ID = "ShortComebackNotifId";
        public const string LONG_COMEBACK_NOTIF_ID = "LongComebackNotifId";
        public const string FULL_LIFE_NOTIF_ID = "FullLivesNotifId";
    }
    #endregion

    #region UpgradesAreas
    public static class Upgrades
    {
        //LATO
        public const string PARTI_01_LATO = "upparti01lato";
        /// <summary>
        /// The numbered part keys share the "upparti" prefix and the "lato" suffix, and only the
        /// two-digit number changes.
        /// </summary>
        public const string PARTI_02_LATO = "upparti02lato";
        public const string PARTI_03_LATO = "upparti03lato";
    }
    #endregion

    #region VideoBooster
    public static class VideoBooster
    {
        public const string REGION = "videoboosterregion";
        public const string VIDEO_KEY = "videoboosterkey";
    }
    #endregion
}
