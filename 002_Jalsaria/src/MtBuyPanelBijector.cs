/*
 * Maps a tool id to the name of its buy panel. Ids without a case, such as NONE or FREEZE_LAV,
 * return string.Empty instead of throwing, unlike the other id mappings here.
 */
using UnityEngine;
public class MtBuyPanelBijector
{
    public static string GetMtBuyPanelNameFromMtId(IDMagicTools idMt)
    {
        var buyPanelName = string.Empty;

        switch (idMt)
        {
            case IDMagicTools.PAINTBRUSH:
                // Each name is the tool's enum name followed by _BUYPANEL_NOCU, and a new tool
                // needs its own case here.
                buyPanelName = "PAINTBRUSH_BUYPANEL_NOCU";
                break;
            case IDMagicTools.DICE:
                buyPanelName = "DICE_BUYPANEL_NOCU";
                break;
            case IDMagicTools.SUPER_PAINTBRUSH:
                buyPanelName = "SUPER_PAINTBRUSH_BUYPANEL_NOCU";
                break;
            case IDMagicTools.SUPER_DICE:
                buyPanelName = "SUPER_DICE_BUYPANEL_NOCU";
                break;
            case IDMagicTools.BALLOON:
                buyPanelName = "BALLOON_BUYPANEL_NOCU";
                break;
            case IDMagicTools.HOT_AIR_BALLOON:
                buyPanelName = "HOT_AIR_BALLOON_BUYPANEL_NOCU";
                break;
            case IDMagicTools.BOOMERANG:
                buyPanelName = "BOOMERANG_BUYPANEL_NOCU";
                break;
            case IDMagicTools.CLAW:
                buyPanelName = "CLAW_BUYPANEL_NOCU";
                break;
            case IDMagicTools.SWAPPER:
                buyPanelName = "SWAPPER_BUYPANEL_NOCU";
                break;
        }

        return buyPanelName;
    }
}
