/*
 * Maps unlock levels to the Resources paths of their reward panels and back again, plus a map from
 * the magic tool panels to their IDMagicTools values. The static constructor builds all three
 * dictionaries before any member is first used.
 * UnlockMTShopBij.GetCurrentLevelAvaiableMagicToolsShop walks fromLevelToPanelTable, keeps the
 * panels whose level is strictly below the given level, and looks each one up in
 * fromRPMTtoIDMTtable, so only panels listed there yield a tool.
 */
using UnityEngine;
using System.Collections.Generic;

public static class UnlockRewardPanelsBijector
{
    /// <summary>
    /// Each level unlocks at most one panel because these values are keys in fromLevelToPanelTable;
    /// two equal values would make the initializer throw ArgumentException, and the class would
    /// then fail to initialize.
    /// </summary>
    private const int LEVEL_UNLOCK_PAINTBRUSH = 1;
    private const int LEVEL_UNLOCK_DICE = 2;
    private const int LEVEL_UNLOCK_BALLOON = 4;
    private const int LEVEL_UNLOCK_SUPER_PAINTBRUSH = 6;
    private const int LEVEL_UNLOCK_HOT_AIR_BALLOON = 7;
    private const int LEVEL_UNLOCK_SUPERDICE = 8;
    private const int LEVEL_UNLOCK_NUME_BLUE = 11;
    private const int LEVEL_UNLOCK_SWAPPER = 12;
    private const int LEVEL_UNLOCK_BOYMERANG = 13;
    private const int LEVEL_UNLOCK_CESTINO = 15;
    private const int LEVEL_UNLOCK_CLAW = 16;
    private const int LEVEL_UNLOCK_NUME_GREEN = 22;
    private const int LEVEL_UNLOCK_GUANTONE = 25;
    private const int LEVEL_UNLOCK_NUME_ORANGE = 33;

    /// <summary>
    /// These paths are keys in both panel-keyed tables, so each one must be distinct for the same
    /// reason the levels must be.
    /// </summary>
    private const string PANEL_UNLOCK_REWARD_PAINTBRUSH = "UnatantumPanels/UnlockItems/All_Panels/Type1/PAINTBRUSH_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_DICE = "UnatantumPanels/UnlockItems/All_Panels/WithMentore/DICE_Unlocked_Panel_M";
    private const string PANEL_UNLOCK_REWARD_BALLOON = "UnatantumPanels/UnlockItems/All_Panels/Type1/BALLOON_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_SUPER_PAINTBRUSH = "UnatantumPanels/UnlockItems/All_Panels/WithMentore/SUPER_PAINTBRUSH_Unlocked_Panel_M";
    private const string PANEL_UNLOCK_REWARD_HOT_AIR_BALLOON = "UnatantumPanels/UnlockItems/All_Panels/Type1/HOT_AIR_BALLOON_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_SUPERDICE = "UnatantumPanels/UnlockItems/All_Panels/Type1/SUPER_DICE_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_NUME_BLUE = "UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_BLUE_SAVED_Panel";
    private const string PANEL_UNLOCK_REWARD_SWAPPER = "UnatantumPanels/UnlockItems/All_Panels/Type1/SWAPPER_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_BOYMERANG = "UnatantumPanels/UnlockItems/All_Panels/WithMentore/BOOMERANG_Unlocked_Panel_M";
    private const string PANEL_UNLOCK_REWARD_CESTINO = "UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_CESTINO_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_CLAW = "UnatantumPanels/UnlockItems/All_Panels/WithMentore/CLAW_Unlocked_Panel_M";
    private const string PANEL_UNLOCK_REWARD_NUME_GREEN = "UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_GREEN_SAVED_Panel";
    private const string PANEL_UNLOCK_REWARD_GUANTONE = "UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_GUANTO_Unlocked_Panel";
    private const string PANEL_UNLOCK_REWARD_NUME_ORANGE = "UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_ORANGE_SAVED_Panel";

    /// <summary>
    /// A public static field, so any caller can replace it or edit its entries, and every later
    /// reader sees the change.
    /// </summary>
    public static Dictionary<int, string> fromLevelToPanelTable;
    /// <summary>
    /// The inverse of fromLevelToPanelTable. Both tables are written out by hand, so a new unlock
    /// needs a matching entry in each, or lookups in one direction will miss it.
    /// </summary>
    public static Dictionary<string, int> fromPanelToLevelTable;

    /// <summary>
    /// Properly, this is a function, but it is used as function
    /// </summary>
    public static Dictionary<string, IDMagicTools> fromRPMTtoIDMTtable;

    /// <summary>
    /// Runs once, before the first access to any member, so the tables are ready for every reader.
    /// </summary>
    static UnlockRewardPanelsBijector()
    {
        fromLevelToPanelTable = new Dictionary<int, string>()
        {
                {LEVEL_UNLOCK_PAINTBRUSH,     PANEL_UNLOCK_REWARD_PAINTBRUSH},
                {LEVEL_UNLOCK_DICE,           PANEL_UNLOCK_REWARD_DICE},
                {LEVEL_UNLOCK_BALLOON,        PANEL_UNLOCK_REWARD_BALLOON},
                {LEVEL_UNLOCK_SUPER_PAINTBRUSH,        PANEL_UNLOCK_REWARD_SUPER_PAINTBRUSH},
                {LEVEL_UNLOCK_HOT_AIR_BALLOON,PANEL_UNLOCK_REWARD_HOT_AIR_BALLOON},
                {LEVEL_UNLOCK_SUPERDICE,      PANEL_UNLOCK_REWARD_SUPERDICE},
                {LEVEL_UNLOCK_NUME_BLUE,      PANEL_UNLOCK_REWARD_NUME_BLUE},
                {LEVEL_UNLOCK_SWAPPER,        PANEL_UNLOCK_REWARD_SWAPPER},
                {LEVEL_UNLOCK_BOYMERANG,      PANEL_UNLOCK_REWARD_BOYMERANG},
                {LEVEL_UNLOCK_CESTINO,PANEL_UNLOCK_REWARD_CESTINO},
                {LEVEL_UNLOCK_CLAW,           PANEL_UNLOCK_REWARD_CLAW},
                {LEVEL_UNLOCK_NUME_GREEN,     PANEL_UNLOCK_REWARD_NUME_GREEN},
                {LEVEL_UNLOCK_GUANTONE,           PANEL_UNLOCK_REWARD_GUANTONE},
                {LEVEL_UNLOCK_NUME_ORANGE,    PANEL_UNLOCK_REWARD_NUME_ORANGE}
        };

        fromPanelToLevelTable = new Dictionary<string, int>()
        {
                {PANEL_UNLOCK_REWARD_PAINTBRUSH, LEVEL_UNLOCK_PAINTBRUSH},
                {PANEL_UNLOCK_REWARD_DICE, LEVEL_UNLOCK_DICE},
                {PANEL_UNLOCK_REWARD_BALLOON, LEVEL_UNLOCK_BALLOON},
                {PANEL_UNLOCK_REWARD_SUPER_PAINTBRUSH, LEVEL_UNLOCK_SUPER_PAINTBRUSH},
                {PANEL_UNLOCK_REWARD_HOT_AIR_BALLOON, LEVEL_UNLOCK_HOT_AIR_BALLOON},
                {PANEL_UNLOCK_REWARD_SUPERDICE, LEVEL_UNLOCK_SUPERDICE},
                {PANEL_UNLOCK_REWARD_NUME_BLUE, LEVEL_UNLOCK_NUME_BLUE},
                {PANEL_UNLOCK_REWARD_SWAPPER, LEVEL_UNLOCK_SWAPPER},
                {PANEL_UNLOCK_REWARD_BOYMERANG, LEVEL_UNLOCK_BOYMERANG},
                {PANEL_UNLOCK_REWARD_CESTINO, LEVEL_UNLOCK_CESTINO},
                {PANEL_UNLOCK_REWARD_CLAW, LEVEL_UNLOCK_CLAW},
                {PANEL_UNLOCK_REWARD_NUME_GREEN, LEVEL_UNLOCK_NUME_GREEN},
                {PANEL_UNLOCK_REWARD_GUANTONE, LEVEL_UNLOCK_GUANTONE},
                {PANEL_UNLOCK_REWARD_NUME_ORANGE, LEVEL_UNLOCK_NUME_ORANGE}
        };

        // Holds 9 of the 14 panels. The three NUME panels, CESTINO and GUANTONE have no entry, so
        // the shop lookup skips them. Example: for level 7, keys 1, 2, 4 and 6 are below it,
        // giving PAINTBRUSH, DICE, BALLOON and SUPER_PAINTBRUSH; HOT_AIR_BALLOON, keyed at 7, is
        // not yet included.
        fromRPMTtoIDMTtable = new Dictionary<string, IDMagicTools>
        {
            {PANEL_UNLOCK_REWARD_PAINTBRUSH,IDMagicTools.PAINTBRUSH},
            {PANEL_UNLOCK_REWARD_DICE,IDMagicTools.DICE},
            {PANEL_UNLOCK_REWARD_BALLOON,IDMagicTools.BALLOON},
            {PANEL_UNLOCK_REWARD_CLAW,IDMagicTools.CLAW},
            {PANEL_UNLOCK_REWARD_SUPER_PAINTBRUSH,IDMagicTools.SUPER_PAINTBRUSH},
            {PANEL_UNLOCK_REWARD_SUPERDICE,IDMagicTools.SUPER_DICE},
            {PANEL_UNLOCK_REWARD_HOT_AIR_BALLOON,IDMagicTools.HOT_AIR_BALLOON},
            {PANEL_UNLOCK_REWARD_BOYMERANG,IDMagicTools.BOOMERANG},
            {PANEL_UNLOCK_REWARD_SWAPPER,IDMagicTools.SWAPPER}
        };
    }
}
