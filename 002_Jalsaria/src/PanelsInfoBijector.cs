/*
 * Holds a fixed table, built once in the static constructor, that maps each panel name to a
 * PanelInfoObject. Each object records a start anchor, an optional spawn-pool name, a buy-panel
 * flag and a flag read by canPlayerMakeMeEnter. Entries are built by chaining setters on a fresh
 * object, and any setter left out leaves its default: default enum value, no pool, false flags.
 * CommonPanelSpawnerView looks panels up by their exact key and uses PurifyName to reduce a key or
 * an instance name to its bare last segment. GetDirtyNameByPureName goes the other way, returning
 * the first key that contains a given bare name.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Descriptor for one panel. The A_ to D_ setters each return the same instance so they can be
/// chained inside a single table entry.
/// </summary>
public class PanelInfoObject
{
	private PanelsSpawnAnchors panelSpawnAnchor;
	private string panelSpawnPoolName;
	private bool thisIsPonded;
	private bool thisIsABuyPanel;
	private bool playerCanMakeMeEnter;

	public PanelsSpawnAnchors PanelSpawnAnchor{		get {	return panelSpawnAnchor;	}		set {	this.panelSpawnAnchor = value;	}}

	public string PanelSpawnPoolName{		get {	return panelSpawnPoolName;	}		set {	this.panelSpawnPoolName = value;	}}

	/// <summary>
	/// Entries that skip this keep the enum's default value. The spawner maps that value to an
	/// offset only if it is one of its four listed anchors.
	/// </summary>
	public PanelInfoObject A_SetAnchor(PanelsSpawnAnchors anchor)
	{
		panelSpawnAnchor = anchor;
		return this;
	}

	/// <summary>
	/// The only way to make isPonded true, so a pooled panel always has a pool name and any other
	/// panel is loaded from Resources instead.
	/// </summary>
	public PanelInfoObject B_SetPond(string name)
	{
		PanelSpawnPoolName = name;
		thisIsPonded = true;
		return this;
	}

	/// <summary>
	/// Read by the spawner to dispatch BuyPanelEnteredInSceneDDDSignal and, on the main screen, to
	/// reparent the panel.
	/// </summary>
	public PanelInfoObject C_SetAsBuyPanel()
	{
		thisIsABuyPanel = true;
		return this;
	}

	/// <summary>
	/// Sets the flag that canPlayerMakeMeEnter returns.
	/// </summary>
	public PanelInfoObject D_SetPtrigger()
	{
		playerCanMakeMeEnter = true;
		return this;
	}

	public bool isPonded()
	{
		return thisIsPonded;
	}

	public bool isABuyPanel()
	{
		return thisIsABuyPanel;
	}

	public bool canPlayerMakeMeEnter()
	{
		return playerCanMakeMeEnter;
	}
}

public static class PanelsInfoBijector
{
	/// <summary>
	/// Pool names passed to SpawnFinder.findSpanwPool when an entry is pooled.
	/// </summary>
	private const string COMM 	= "CommonPanelsPond";
	private const string MAIN 	= "OnlyMainScreenPanelsPond";
	private const string SERPE 	= "OnlySerpePanelsPond";
	private const string GP 	= "OnlyGPPanelsPond";
	private const string BUYMT 	= "MTBuyPanelsPond";
	private const string BUYOTHER= "OtherBoostersBuyPanelsPond";

	/// <summary>
	/// Assigned once at the end of the static constructor; callers index it directly with panel
	/// names.
	/// </summary>
	public static Dictionary<string,PanelInfoObject> panelInfoTable;

	/// <summary>
	/// Runs once, before the first use of PanelsInfoBijector, so the table is complete before any
	/// lookup.
	/// </summary>
	static PanelsInfoBijector()
	{
		// Dictionary.Add throws ArgumentException on a repeated key; a duplicate entry would make
		// the type initializer fail and the class unusable.
		Dictionary<string,PanelInfoObject> rangesTable = new Dictionary<string,PanelInfoObject>();

		//yellow panels
		//			   PanelUniqueNameInScene	   A_SetSpawnAnchor			   B_SetSpawnPool 	 C_buyPanel	D_inTouchable,
		rangesTable.Add("LIVES_PANEL_NOCU",				new PanelInfoObject().B_SetPond(COMM).C_SetAsBuyPanel().D_SetPtrigger());
		// Pooled entries use bare keys because the key doubles as the prefab name passed to Spawn.
		rangesTable.Add("LIVES_PANEL_FB_NOCU",			new PanelInfoObject().B_SetPond(COMM).C_SetAsBuyPanel().D_SetPtrigger());
		// Not pooled, so this key is the Resources path that the spawner loads.
		rangesTable.Add("UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU",	new PanelInfoObject()								   .C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("COINS_SHOP_PANEL_NOCU",		new PanelInfoObject().B_SetPond(COMM).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("DIAMOND_SHOP_PANEL_NOCU",		new PanelInfoObject().B_SetPond(COMM).C_SetAsBuyPanel().D_SetPtrigger());

		rangesTable.Add("PREPLAY_PANEL_NOCU",			new PanelInfoObject().B_SetPond(COMM)								   .D_SetPtrigger());
		rangesTable.Add("HOW_TO_PLAY_PANEL_NOCU",		new PanelInfoObject().B_SetPond(COMM)								   .D_SetPtrigger());
		// The only entry here with FROM_RIGHT, starting at (150, 0, 0); other entries use
		// FROM_BOTTOM or keep the default.
		rangesTable.Add("TARGET_INFO_PANEL",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_RIGHT).B_SetPond(COMM).D_SetPtrigger());
		
		// All defaults: loaded from Resources, not a buy panel, trigger flag false.
		rangesTable.Add("UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL",	new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL",		new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/NO_CAMERA_PERMISSION_PANEL",	new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/NO_STORAGE_PERMISSION_PANEL",	new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/RATE_TRIPPY_PANEL",			new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU",    		new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/FB_DISCONNECTION_PANEL_NOCU", 		new PanelInfoObject());
		rangesTable.Add("UnatantumPanels/OtherPanels/FB_BENEFITS_PANEL_NOCU",      		new PanelInfoObject());

		//blue buy panels
		rangesTable.Add("PAINTBRUSH_BUYPANEL_NOCU",		new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		// Boosters share the BUYMT pool; the two below use BUYOTHER.
		rangesTable.Add("DICE_BUYPANEL_NOCU",			new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("SUPER_PAINTBRUSH_BUYPANEL_NOCU",new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("SUPER_DICE_BUYPANEL_NOCU",		new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("BALLOON_BUYPANEL_NOCU",		new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("HOT_AIR_BALLOON_BUYPANEL_NOCU", new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("BOOMERANG_BUYPANEL_NOCU",		new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("CLAW_BUYPANEL_NOCU",			new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("SWAPPER_BUYPANEL_NOCU",		new PanelInfoObject().B_SetPond(BUYMT).C_SetAsBuyPanel().D_SetPtrigger());
		// Pooled in the other-boosters pool, with the same buy and trigger flags as the BUYMT
		// entries.
		rangesTable.Add("CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU", new PanelInfoObject().B_SetPond(BUYOTHER).C_SetAsBuyPanel().D_SetPtrigger());
		rangesTable.Add("GUANTO_USAGE_BOOSTER_BUYPANEL_NOCU",  new PanelInfoObject().B_SetPond(BUYOTHER).C_SetAsBuyPanel().D_SetPtrigger());
		
		//green panel
		rangesTable.Add("SETTINGS_PANEL_NOCU",			new PanelInfoObject().B_SetPond(MAIN)								   .D_SetPtrigger());
		rangesTable.Add("CREDITS_PANEL_NOCU",			new PanelInfoObject().B_SetPond(MAIN)								   .D_SetPtrigger());
		// Pooled with the main-screen panels but without the trigger flag, unlike the two above.
		rangesTable.Add("RESTORE_PURCHASES_PANEL_NOCU",	new PanelInfoObject().B_SetPond(MAIN));
		rangesTable.Add("UnatantumPanels/OtherPanels/SURE_WANNA_EXIT_APP_PANEL_NOCU",	new PanelInfoObject()		    				   .D_SetPtrigger());
		
		//orange
		rangesTable.Add("BRARETRA_COLLECTION_PANEL",		new PanelInfoObject().B_SetPond(SERPE)								   .D_SetPtrigger());
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA_LOCKED_SELFIE_PANEL",	new PanelInfoObject()						  			   .D_SetPtrigger());
		rangesTable.Add("MESSAGES_PANEL",				new PanelInfoObject().B_SetPond(SERPE)								   .D_SetPtrigger());
		rangesTable.Add("ASK_LIVES_PANEL",				new PanelInfoObject().B_SetPond(SERPE)								   .D_SetPtrigger());
		// Pooled with the SERPE panels but without the trigger flag, unlike its locked counterpart
		// below.
		rangesTable.Add("TRIPPY_WHEEL_PANEL_NOCU",		new PanelInfoObject().B_SetPond(SERPE));
		rangesTable.Add("TRIPPY_WHEEL_LOCKED_PANEL_NOCU",new PanelInfoObject().B_SetPond(SERPE)							       .D_SetPtrigger());

		//light blue
		rangesTable.Add("UnatantumPanels/OnlyGPPanels/START_GAME_INFO_TARGET_PANEL",	new PanelInfoObject());
		// Buy panels from the GP pool that do not set the trigger flag.
		rangesTable.Add("BOARD_FULL_PANEL_V2",				new PanelInfoObject().B_SetPond(GP).C_SetAsBuyPanel());
		rangesTable.Add("MOVES_RUN_OUT_PANEL_V3",			new PanelInfoObject().B_SetPond(GP).C_SetAsBuyPanel());
		// A buy panel loaded from Resources rather than from a pool.
		rangesTable.Add("UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL",	new PanelInfoObject()			   .C_SetAsBuyPanel());
		rangesTable.Add("UnatantumPanels/OnlyGPPanels/BOARDFULL_AND_MOVESRANOUT_PANEL",	new PanelInfoObject().C_SetAsBuyPanel());
		
		// GP-pooled with no buy or trigger flag.
		rangesTable.Add("LEVEL_FAILED_PANEL",				new PanelInfoObject().B_SetPond(GP));
		rangesTable.Add("LEVEL_PASSED_PANEL",				new PanelInfoObject().B_SetPond(GP));
		rangesTable.Add("SURE_WANNA_EXIT_GP_PANEL_NOCU",	new PanelInfoObject().B_SetPond(GP)					    .D_SetPtrigger());
		
		//purple
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_CESTINO_Unlocked_Panel",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_GUANTO_Unlocked_Panel",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_ENERGYBARS_Unlocked_Panel",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));

		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/Type1/PAINTBRUSH_Unlocked_Panel",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithMentore/DICE_Unlocked_Panel_M",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithMentore/SUPER_PAINTBRUSH_Unlocked_Panel_M",new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/Type1/SUPER_DICE_Unlocked_Panel",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/Type1/BALLOON_Unlocked_Panel",				new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/Type1/HOT_AIR_BALLOON_Unlocked_Panel",		new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithMentore/BOOMERANG_Unlocked_Panel_M",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithMentore/CLAW_Unlocked_Panel_M",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/Type1/SWAPPER_Unlocked_Panel",				new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));

		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_BLUE_SAVED_Panel",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_GREEN_SAVED_Panel",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_ORANGE_SAVED_Panel",			new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));

		// Resources paths whose purified names are the last segment, for example
		// "BRARETRA1_BEEN_PANEL".
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA1_BEEN_PANEL",		new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA2_MOONIEMAN_PANEL",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA3_VAMPYMAN_PANEL",	new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA4_JOHN_PANEL",		new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));
		rangesTable.Add("UnatantumPanels/BraretraPanels/BRARETRA5_JUSTY_PANEL",		new PanelInfoObject().A_SetAnchor(PanelsSpawnAnchors.FROM_BOTTOM));

		//white
		rangesTable.Add("UnatantumPanels/OtherPanels/THANKS_FOR_PLAYNG_PANEL",	new PanelInfoObject());
		// All defaults, loaded from Resources.
		rangesTable.Add("UnatantumPanels/OtherPanels/SOON_NEW_LEVELS_PANEL",	new PanelInfoObject());

		//debug
		rangesTable.Add("DebugPurpose/GeneralGodPowersPanel", new PanelInfoObject().D_SetPtrigger());
		// Loaded from Resources with only the trigger flag set.
		rangesTable.Add("DebugPurpose/LevelProgressGodPowersPanel", new PanelInfoObject().D_SetPtrigger());

		// Published only after every Add has succeeded.
		panelInfoTable = rangesTable;
	}

	/// <summary>
	/// Example: "UnatantumPanels/OtherPanels/RATE_TRIPPY_PANEL(Clone)" is cut at "(" to
	/// "UnatantumPanels/OtherPanels/RATE_TRIPPY_PANEL", then the loop strips through each slash,
	/// giving "RATE_TRIPPY_PANEL". A null name throws NullReferenceException from IndexOf.
	/// </summary>
	public static string PurifyName(string panelName)
	{
		int pharenthesys = panelName.IndexOf("(");
		if(pharenthesys<0)
		{
			pharenthesys=0;
		}
		else
		{
			// Everything from the first "(" on is dropped, for example a "(Clone)" suffix on an
			// instance name.
			panelName = panelName.Substring(0, pharenthesys);
		}
		// Each pass drops the text up to and including the first remaining slash, until none is
		// left.
		for(int lastSlash = panelName.IndexOf("/");lastSlash!=-1;lastSlash = panelName.IndexOf("/"))
		{
				// The length argument keeps exactly the rest after the slash; a name ending in "/"
				// leaves an empty string.
				panelName = panelName.Substring(lastSlash+1, panelName.Length-lastSlash-1);
		}

		return panelName;
	}

	/// <summary>
	/// Matching is by substring, not equality, and the loop stops at the first hit in the
	/// dictionary's enumeration order. For example, "DICE_BUYPANEL_NOCU" is contained in both its
	/// own key and "SUPER_DICE_BUYPANEL_NOCU".
	/// </summary>
	public static string GetDirtyNameByPureName(string pureName)
	{
		string dirtyName = string.Empty;
		foreach(string s in panelInfoTable.Keys)
		{
			if(s.Contains(pureName))
			{
				dirtyName = s;
				break;
			}
		}
		// The result is string.Empty when no key contains the name.
		return dirtyName;
	}
}
