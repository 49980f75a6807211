/*
 * Static lookups that turn a magic-tool id into an in-game booster id, and a booster id into a
 * buy-panel name.
 */
using UnityEngine;

public class BoosterIDsBijector {
	public BoosterIDsBijector() {
	}

	public static IDBoosterInGp GetIdBoosterFromIDMagicTools(IDMagicTools idMagicTools) {
		// The `BALLOON` default is returned for any tool id not in the switch. Each listed tool
		// maps to its same-named booster, with `PAINTBRUSH` becoming `PAINT_BRUSH`.
		IDBoosterInGp idBoosterInGp = IDBoosterInGp.BALLOON;

		switch (idMagicTools) {
			case IDMagicTools.PAINTBRUSH:
				idBoosterInGp = IDBoosterInGp.PAINT_BRUSH;
				break;

			case IDMagicTools.DICE:
				idBoosterInGp = IDBoosterInGp.DICE;
				break;

			case IDMagicTools.BALLOON:
				idBoosterInGp = IDBoosterInGp.BALLOON;
				break;

			case IDMagicTools.HOT_AIR_BALLOON:
				idBoosterInGp = IDBoosterInGp.HOT_AIR_BALLOON;
				break;
			
			case IDMagicTools.BOOMERANG:
				idBoosterInGp = IDBoosterInGp.BOOMERANG;
				break;
			
			case IDMagicTools.CLAW:
				idBoosterInGp = IDBoosterInGp.CLAW;
				break;

			case IDMagicTools.SUPER_PAINTBRUSH:
				idBoosterInGp = IDBoosterInGp.SUPER_PAINTBRUSH;
				break;
			
			case IDMagicTools.SUPER_DICE:
				idBoosterInGp = IDBoosterInGp.SUPER_DICE;
				break;
			
			case IDMagicTools.SWAPPER:
				idBoosterInGp = IDBoosterInGp.SWAPPER;
				break;
		}

		return idBoosterInGp;
	}

	public static string GetPanelNameFromIdBooster(IDBoosterInGp idBooster) {
		// Any booster id without a case returns `string.Empty`, so callers receive an empty panel
		// name rather than an error.
		string panelName = string.Empty;

		switch (idBooster) {
			case IDBoosterInGp.PAINT_BRUSH:
				panelName = "PAINTBRUSH_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.DICE:
				panelName = "DICE_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.SUPER_PAINTBRUSH:
				panelName = "SUPER_PAINTBRUSH_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.SUPER_DICE:
				panelName = "SUPER_DICE_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.BALLOON:
				panelName = "BALLOON_BUYPANEL_NOCU";
				break;
					
			case IDBoosterInGp.HOT_AIR_BALLOON:
				panelName = "HOT_AIR_BALLOON_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.BOOMERANG:
				panelName = "BOOMERANG_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.CLAW:
				panelName = "CLAW_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.SWAPPER:
				panelName = "SWAPPER_BUYPANEL_NOCU";
				break;
			
			// These two usage boosters have panel names with an extra `BOOSTER` part, unlike the
			// tool boosters above.
			case IDBoosterInGp.CESTINO_USAGE:
				panelName = "CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU";
				break;

			case IDBoosterInGp.GUANTO_USAGE:
				panelName = "GUANTO_USAGE_BOOSTER_BUYPANEL_NOCU";
				break;

		}

		return panelName;
	}
}
