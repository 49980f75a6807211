/*
 * Turns a reward panel's name into the next level and opens that level's pre-play panel after a
 * short wait. showPanelAfterRP dispatches the touch toggle as Enabled and resolves the level.
 * Then, 0.6 s later, it dispatches the pre-play signal with that level and the toggle as Disabled.
 * The level comes from UnlockRewardPanelsBijector.fromPanelToLevelTable, keyed by the panel's
 * resource path, and is kept in nextLevel for the delayed call.
 */
using ObreMex.SuperInvoke;
using System;
using UnityEngine;

public class PanelShowerAfterRPView : strange.extensions.mediation.impl.View
{
    #region MODELS
    #endregion

    #region SIGNALS
    [Inject]
    public ShowPrePlayPanelDynamicSignal showPrePlayPanelDynamicSignal { get; set; }
    [Inject]
    public ToggleTouch4PFastSignal toggleTouch4PFastSignal { get; set; }

    #endregion

    #region PRIVATE-FIELD
    /// <summary>
    /// Written by setNextLevelBij; the delayed lambda reads it when it runs, not when it is queued.
    /// </summary>
    private int nextLevel;

    #endregion

    public void showPanelAfterRP(string prName)
    {
        // Enabled here and Disabled in the delayed call, bracketing the 0.6 s wait.
        toggleTouch4PFastSignal.Dispatch(ToggleState.Enabled);

        // Runs before scheduling, so an unknown name throws before the delayed call is queued.
        setNextLevelBij(prName);

        SuperInvoke.Run(() =>
        {
            showPrePlayPanelDynamicSignal.Dispatch(nextLevel);
            toggleTouch4PFastSignal.Dispatch(ToggleState.Disabled);
        },
        0.6f);
    }

    private void setNextLevelBij(string prName)
    {

        // Each accepted name maps to a key under UnatantumPanels/UnlockItems/All_Panels, in the
        // subfolder for its group: Type1, WithMentore, WithCuscino or WithNume.
        switch (prName)
        {
            case "BALLOON_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/Type1/BALLOON_Unlocked_Panel", out nextLevel);
                break;

            case "HOT_AIR_BALLOON_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/Type1/HOT_AIR_BALLOON_Unlocked_Panel", out nextLevel);
                break;

            case "PAINTBRUSH_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/Type1/PAINTBRUSH_Unlocked_Panel", out nextLevel);
                break;

            case "SUPER_DICE_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/Type1/SUPER_DICE_Unlocked_Panel", out nextLevel);
                break;

            case "SWAPPER_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/Type1/SWAPPER_Unlocked_Panel", out nextLevel);
                break;

            case "BOOMERANG_Unlocked_Panel_M":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithMentore/BOOMERANG_Unlocked_Panel_M", out nextLevel);
                break;

            case "CLAW_Unlocked_Panel_M":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithMentore/CLAW_Unlocked_Panel_M", out nextLevel);
                break;

            case "DICE_Unlocked_Panel_M":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithMentore/DICE_Unlocked_Panel_M", out nextLevel);
                break;

            case "SUPER_PAINTBRUSH_Unlocked_Panel_M":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithMentore/SUPER_PAINTBRUSH_Unlocked_Panel_M", out nextLevel);
                break;

            case "ITEM_CESTINO_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_CESTINO_Unlocked_Panel", out nextLevel);
                break;

            case "ITEM_GUANTO_Unlocked_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_GUANTO_Unlocked_Panel", out nextLevel);
                break;

            case "NUME_BLUE_SAVED_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_BLUE_SAVED_Panel", out nextLevel);
                break;

            case "NUME_GREEN_SAVED_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_GREEN_SAVED_Panel", out nextLevel);
                break;

            case "NUME_ORANGE_SAVED_Panel":
                UnlockRewardPanelsBijector.fromPanelToLevelTable.TryGetValue("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_ORANGE_SAVED_Panel", out nextLevel);
                break;

            default:
                // Any name not listed above throws, with the name included in the message.
                throw new Exception("No good panel name = " + prName);
        }

        // The table value is incremented before use, so a stored 4 opens level 5.
        nextLevel++;
    }
}
