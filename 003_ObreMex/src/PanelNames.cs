/// <summary>
/// Holds panel name strings as compile-time constants, grouped by where each panel appears. A value
/// is either a bare panel name or a resource path built by joining private folder constants with
/// that name. As a result, one panel can have a NAME form and a RES form that differ only by the
/// folder prefix. Every folder segment ends in a slash, so concatenation needs no separator. The
/// two debug panel names are public and already carry their own folder.
/// </summary>
public static class PanelNames
{
    // Folder paths (static part)
    private const string PATH_UNLOCKED_ITEMS_PATH = "UnatantumPanels/UnlockItems/All_Panels/";
    /// <summary>
    /// These are sub-folder segments under PATH_UNLOCKED_ITEMS_PATH, and each unlock RES constant
    /// joins that base, one of these segments and the panel name.
    /// </summary>
    private const string PATH_UNLOCK_ENERGY_BARS = "EnergyBars/";
    private const string PATH_UNLOCK_TYPE1 = "Type1/";
    private const string PATH_UNLOCK_WITH_CUSCINO = "WithCuscino/";
    private const string PATH_UNLOCK_WITH_MENTORE = "WithMentore/";
    private const string PATH_UNLOCK_WITH_NUME = "WithNume/";

    // PATH DELLE RISORSE
    private const string PATH_ONLY_GP_PANELS_RES = "UnatantumPanels/OnlyGPPanels/";
    /// <summary>
    /// This folder is used both by the Braretra unlock panels and by the locked-selfie panel in
    /// OnlySerpePanels.
    /// </summary>
    private const string PATH_BRARETRA_PANELS = "UnatantumPanels/BraretraPanels/";
    /// <summary>
    /// Prefix for the CommonPlace and main-screen panels that live in a folder rather than at the
    /// root, such as the exit-app panel.
    /// </summary>
    private const string PATH_OTHER_PANELS = "UnatantumPanels/OtherPanels/";
    /// <summary>
    /// These are public, unlike the folder constants above, and already include their
    /// "DebugPurpose/" folder.
    /// </summary>
    public const string GENERAL_GOD_POWERS_PANEL_NAME = "DebugPurpose/GeneralGodPowersPanel";
    public const string LEVEL_PROGRESS_GOD_POWERS_PANEL_NAME = "DebugPurpose/LevelProgressGodPowersPanel";

    /// <summary>
    /// This group mixes both forms: most entries are bare names, while those joined with
    /// PATH_OTHER_PANELS are paths such as "UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU".
    /// </summary>
    public static class CommonPlace
    {
        public const string LIVES_PANEL_NAME = "LIVES_PANEL_NOCU";
        /// <summary>
        /// Differs from LIVES_PANEL_NAME only by the "_FB" segment, and both are bare names with no
        /// folder.
        /// </summary>
        public const string LIVES_PANEL_FB_NAME = "LIVES_PANEL_FB_NOCU";
        /// <summary>
        /// Resolves to "UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU", unlike the two bare
        /// lives names above.
        /// </summary>
        public const string LIFT_LIVES_PANEL_NAME = PATH_OTHER_PANELS + "LIFT_LIVES_PANEL_NOCU";
        public const string DIAMONDS_SHOP_PANEL_NAME = "DIAMOND_SHOP_PANEL_NOCU";
        public const string COINS_SHOP_PANEL_NAME = "COINS_SHOP_PANEL_NOCU";
        public const string PRE_PLAY_PANEL_NAME = "PREPLAY_PANEL_NOCU";
        public const string HOW_TO_PLAY_PANEL_NAME = "HOW_TO_PLAY_PANEL_NOCU";
        public const string CESTINO_USAGE_BOOSTER_BUY_PANEL_NAME = "CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU";
        public const string GUANTO_USAGE_BOOSTER_BUY_PANEL_NAME = "GUANTO_USAGE_BOOSTER_BUYPANEL_NOCU";
        public const string FB_BENEFITS_PANEL_NAME = PATH_OTHER_PANELS + "FB_BENEFITS_PANEL_NOCU";
        public const string FB_CONNECTION_PANEL_NAME = PATH_OTHER_PANELS + "FB_CONNECTION_PANEL_NOCU";
        public const string FB_DISCONNECTION_PANEL_NAME = PATH_OTHER_PANELS + "FB_DISCONNECTION_PANEL_NOCU";
        /// <summary>
        /// This one is path-prefixed but lacks the "_NOCU" ending that most CommonPlace names
        /// carry.
        /// </summary>
        public const string NO_INTERNET_CONNECTION_PANEL_NAME = PATH_OTHER_PANELS + "NO_INTERNET_CONNECTION_PANEL";
        public const string PURCHASE_DIAMONDS_PANEL_NAME = PATH_OTHER_PANELS + "PURCHASE_DIAMONDS_PANEL";
        public const string THANKS_FOR_PLAYNG_PANEL = PATH_OTHER_PANELS + "THANKS_FOR_PLAYNG_PANEL";
        public const string SOON_NEW_LEVELS_PANEL = PATH_OTHER_PANELS + "SOON_NEW_LEVELS_PANEL";
        public const string NO_CAMERA_PERMISSION_PANEL_NAME = PATH_OTHER_PANELS + "NO_CAMERA_PERMISSION_PANEL";
        public const string NO_STORAGE_PERMISSION_PANEL_NAME = PATH_OTHER_PANELS + "NO_STORAGE_PERMISSION_PANEL";
        /// <summary>
        /// A bare name, whereas the START_GAME_INFO_TARGET panel in OnlyInGPPanels carries a folder
        /// path.
        /// </summary>
        public const string TARGET_INFO_PANEL_NAME = "TARGET_INFO_PANEL";
        public const string RATE_TRIPPY_PANEL_NAME = PATH_OTHER_PANELS + "RATE_TRIPPY_PANEL";
    }

    /// <summary>
    /// Bare buy-panel names, all ending in "_BUYPANEL_NOCU", with no folder prefix.
    /// </summary>
    public static class MT_BuyPanels
    {
        public const string PAINTBRUSH_BUY_PANEL_NAME = "PAINTBRUSH_BUYPANEL_NOCU";
        public const string DICE_BUY_PANEL_NAME = "DICE_BUYPANEL_NOCU";
        public const string SUPER_PAINTBRUSH_BUY_PANEL_NAME = "SUPER_PAINTBRUSH_BUYPANEL_NOCU";
        public const string SUPER_DICE_BUY_PANEL_NAME = "SUPER_DICE_BUYPANEL_NOCU";
        public const string BALLOON_BUY_PANEL_NAME = "BALLOON_BUYPANEL_NOCU";
        public const string HOT_AIR_BALLOON_BUY_PANEL_NAME = "HOT_AIR_BALLOON_BUYPANEL_NOCU";
        public const string BOOMERANG_BUY_PANEL_NAME = "BOOMERANG_BUYPANEL_NOCU";
        public const string CLAW_BUY_PANEL_NAME = "CLAW_BUYPANEL_NOCU";
        public const string SWAPPER_BUY_PANEL_NAME = "SWAPPER_BUYPANEL_NOCU";
    }

    public static class OnlyInGPPanels
    {
        /// <summary>
        /// This entry and the BOARDFULL_AND_MOVESRANOUT and TIME_RUN_OUT entries are paths under
        /// "UnatantumPanels/OnlyGPPanels/", while the other entries in this class are bare names.
        /// </summary>
        public const string START_GAME_INFO_TARGET_PANEL_NAME_RES = PATH_ONLY_GP_PANELS_RES + "START_GAME_INFO_TARGET_PANEL";
        public const string LEVEL_FAILED_PANEL_NAME = "LEVEL_FAILED_PANEL";
        public const string LEVEL_PASSED_PANEL_NAME = "LEVEL_PASSED_PANEL";
        /// <summary>
        /// The "_V2" and "_V3" endings are part of the strings themselves, so a name without them
        /// is a different string.
        /// </summary>
        public const string BOARD_FULL_PANEL_NAME = "BOARD_FULL_PANEL_V2";
        public const string MOVES_RUN_OUT_PANEL_NAME = "MOVES_RUN_OUT_PANEL_V3";
        public const string BOARDFULL_AND_MOVESRANOUT_PANEL_NAME = PATH_ONLY_GP_PANELS_RES + "BOARDFULL_AND_MOVESRANOUT_PANEL";
        public const string TIME_RUN_OUT_PANEL_NAME_RES = PATH_ONLY_GP_PANELS_RES + "TIME_RUN_OUT_PANEL";
        /// <summary>
        /// A bare name ending in "_NOCU", unlike the level-end names in this class.
        /// </summary>
        public const string SURE_WANNA_EXIT_GP_PANEL_NAME = "SURE_WANNA_EXIT_GP_PANEL_NOCU";
    }

    /// <summary>
    /// Only SURE_WANNA_EXIT_APP_PANEL_NAME in this class carries a folder path; the other
    /// main-screen names are bare.
    /// </summary>
    public static class OnlyMainScreenPanels
    {
        public const string SETTINGS_PANEL_NAME = "SETTINGS_PANEL_NOCU";
        public const string CONDITIONS_PANEL_NAME = "CONDITIONS_PANEL_NOCU";
        public const string PRIVACY_POLICY_PANEL_NAME = "PRIVACY_POLICY_PANEL_NOCU";
        public const string CREDITS_PANEL_NAME = "CREDITS_PANEL_NOCU";
        public const string RESTORE_PURCHASES_PANEL_NAME = "RESTORE_PURCHASES_PANEL_NOCU";
        public const string SURE_WANNA_EXIT_APP_PANEL_NAME = PATH_OTHER_PANELS + "SURE_WANNA_EXIT_APP_PANEL_NOCU";
    }

    /// <summary>
    /// All entries are bare names except the locked-selfie panel, which resolves to
    /// "UnatantumPanels/BraretraPanels/BRARETRA_LOCKED_SELFIE_PANEL".
    /// </summary>
    public static class OnlySerpePanels
    {
        public const string BRARETRA_COLLECTION_PANEL_NAME = "BRARETRA_COLLECTION_PANEL";
        public const string BRARETRA_LOCKED_SELFIE_PANEL_NAME = PATH_BRARETRA_PANELS + "BRARETRA_LOCKED_SELFIE_PANEL";
        public const string ROULETTE_PANEL_NAME = "ROULETTE_PANEL";
        public const string TELL_ABOUT_ROULETTE_PANEL_NAME = "TELL_ABOUT_ROULETTE_PANEL";
        public const string MESSAGES_PANEL = "MESSAGES_PANEL";
        public const string ASK_LIVES_PANEL = "ASK_LIVES_PANEL";
        public const string TRIPPY_WHEEL_PANEL_NAME = "TRIPPY_WHEEL_PANEL_NOCU";
        public const string TRIPPY_WHEEL_LOCKED_PANEL_NAME = "TRIPPY_WHEEL_LOCKED_PANEL_NOCU";
    }

    /// <summary>
    /// Bare names with no "_NOCU" ending and no folder.
    /// </summary>
    public static class ThirdPartsPanels
    {
        public const string ADS_CONFIRMED_PANEL_NAME = "ADS_CONFIRMED_PANEL";
        public const string ADS_NOT_CONFIRMED_PANEL_NAME = "ADS_NOT_CONFIRMED_PANEL";
        public const string WAIT_PANEL_NAME = "WAIT_PANEL";
        public const string ABORT_PANEL_NAME = "ABORT_PANEL";
    }

    /// <summary>
    /// Each unlockable has a pair of constants: _NAME is the bare name and _RES is the full path
    /// ending in that same name. The two must therefore be edited together.
    /// </summary>
    public static class UnlockItemPanels
    {
        public const string BALLOON_UNLOCKED_PANEL_NAME = "BALLOON_Unlocked_Panel";
        /// <summary>
        /// Resolves to "UnatantumPanels/UnlockItems/All_Panels/Type1/BALLOON_Unlocked_Panel": the
        /// base, then the group folder, then the name repeated from BALLOON_UNLOCKED_PANEL_NAME.
        /// </summary>
        public const string BALLOON_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_TYPE1 + "BALLOON_Unlocked_Panel";
        public const string HOT_AIR_BALLOON_UNLOCKED_PANEL_NAME = "HOT_AIR_BALLOON_Unlocked_Panel";
        public const string HOT_AIR_BALLOON_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_TYPE1 + "HOT_AIR_BALLOON_Unlocked_Panel";
        public const string PAINTBRUSH_UNLOCKED_PANEL_NAME = "PAINTBRUSH_Unlocked_Panel";
        public const string PAINTBRUSH_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_TYPE1 + "PAINTBRUSH_Unlocked_Panel";
        public const string SUPER_DICE_UNLOCKED_PANEL_NAME = "SUPER_DICE_Unlocked_Panel";
        public const string SUPER_DICE_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_TYPE1 + "SUPER_DICE_Unlocked_Panel";
        public const string SWAPPER_UNLOCKED_PANEL_NAME = "SWAPPER_Unlocked_Panel";
        public const string SWAPPER_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_TYPE1 + "SWAPPER_Unlocked_Panel";

        /// <summary>
        /// The cestino, guanto and energy-bar items share the WithCuscino folder, giving for
        /// example "UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_GUANTO_Unlocked_Panel".
        /// </summary>
        public const string ITEM_CESTINO_UNLOCKED_PANEL_NAME = "ITEM_CESTINO_Unlocked_Panel";
        public const string ITEM_CESTINO_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_CUSCINO + "ITEM_CESTINO_Unlocked_Panel";
        public const string ITEM_GUANTO_UNLOCKED_PANEL_NAME = "ITEM_GUANTO_Unlocked_Panel";
        public const string ITEM_GUANTO_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_CUSCINO + "ITEM_GUANTO_Unlocked_Panel";
        public const string ITEM_ENERGYBARS_UNLOCKED_PANEL_NAME = "ITEM_ENERGYBARS_Unlocked_Panel";
        public const string ITEM_ENERGYBARS_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_CUSCINO + "ITEM_ENERGYBARS_Unlocked_Panel";

        /// <summary>
        /// Names in the WithMentore group end in "_M", and that ending appears in both the _NAME
        /// and the _RES strings.
        /// </summary>
        public const string BOOMERANG_UNLOCKED_PANEL_NAME = "BOOMERANG_Unlocked_Panel_M";
        public const string BOOMERANG_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_MENTORE + "BOOMERANG_Unlocked_Panel_M";
        public const string CLAW_UNLOCKED_PANEL_NAME = "CLAW_Unlocked_Panel_M";
        public const string CLAW_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_MENTORE + "CLAW_Unlocked_Panel_M";
        public const string DICE_UNLOCKED_PANEL_NAME = "DICE_Unlocked_Panel_M";
        public const string DICE_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_MENTORE + "DICE_Unlocked_Panel_M";
        public const string SUPER_PAINTBRUSH_UNLOCKED_PANEL_NAME = "SUPER_PAINTBRUSH_Unlocked_Panel_M";
        public const string SUPER_PAINTBRUSH_UNLOCKED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_MENTORE + "SUPER_PAINTBRUSH_Unlocked_Panel_M";

        /// <summary>
        /// The nume saved panels use the WithNume folder with the same NAME/RES pairing.
        /// </summary>
        public const string NUME_BLUE_SAVED_PANEL_NAME = "NUME_BLUE_SAVED_Panel";
        public const string NUME_BLUE_SAVED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_NUME + "NUME_BLUE_SAVED_Panel";
        public const string NUME_GREEN_SAVED_PANEL_NAME = "NUME_GREEN_SAVED_Panel";
        public const string NUME_GREEN_SAVED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_NUME + "NUME_GREEN_SAVED_Panel";
        public const string NUME_ORANGE_SAVED_PANEL_NAME = "NUME_ORANGE_SAVED_Panel";
        public const string NUME_ORANGE_SAVED_PANEL_RES = PATH_UNLOCKED_ITEMS_PATH + PATH_UNLOCK_WITH_NUME + "NUME_ORANGE_SAVED_Panel";

        /// <summary>
        /// The Braretra panels do not use the UnlockItems tree. Their paths are
        /// "UnatantumPanels/BraretraPanels/&lt;name&gt;".
        /// </summary>
        public const string BRARETRA1_BEEN_PANEL_NAME = "BRARETRA1_BEEN_PANEL";
        /// <summary>
        /// Built from PATH_BRARETRA_PANELS, so it shares a folder with
        /// OnlySerpePanels.BRARETRA_LOCKED_SELFIE_PANEL_NAME; the trailing name again matches the
        /// _NAME constant above it.
        /// </summary>
        public const string BRARETRA1_BEEN_PANEL_RES = PATH_BRARETRA_PANELS + "BRARETRA1_BEEN_PANEL";
        public const string BRARETRA2_MOONIEMAN_PANEL_NAME = "BRARETRA2_MOONIEMAN_PANEL";
        public const string BRARETRA2_MOONIEMAN_PANEL_RES = PATH_BRARETRA_PANELS + "BRARETRA2_MOONIEMAN_PANEL";
        public const string BRARETRA3_VAMPYMAN_PANEL_NAME = "BRARETRA3_VAMPYMAN_PANEL";
        public const string BRARETRA3_VAMPYMAN_PANEL_RES = PATH_BRARETRA_PANELS + "BRARETRA3_VAMPYMAN_PANEL";
        public const string BRARETRA4_JOHN_PANEL_NAME = "BRARETRA4_JOHN_PANEL";
        public const string BRARETRA4_JOHN_PANEL_RES = PATH_BRARETRA_PANELS + "BRARETRA4_JOHN_PANEL";
        public const string BRARETRA5_JUSTY_PANEL_NAME = "BRARETRA5_JUSTY_PANEL";
        public const string BRARETRA5_JUSTY_PANEL_RES = PATH_BRARETRA_PANELS + "BRARETRA5_JUSTY_PANEL";
    }
}
