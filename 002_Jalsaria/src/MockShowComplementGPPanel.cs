/*
 * Lets a developer open gameplay panels from the Inspector. Each public bool is a one-shot trigger
 * that Update checks every frame; when one is true, its fixed resource path goes to the
 * CommonPanelSpawnerView on the same GameObject and the bool is cleared. Four private methods
 * cover the four Inspector groups in a fixed order, so ticking several boxes spawns them all in
 * one frame in that order. The spawner is fetched in Awake, so that sibling component must exist
 * before any box is ticked.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// MockShowComplementGPPanel: Used for showing panels during gameplay.
/// IMPORTANTE: non è una View però è messa in View perchè deve eseguire dentro dentro un GameObject di scena.
/// </summary>
public class MockShowComplementGPPanel : View
{
	#region VARS FOR PANELS
	/// <summary>
	/// Each bool names a panel rather than holding its state; ticking it requests one spawn, and
	/// CommonPlaceControl resets it to false right after.
	/// </summary>
	[Header ("CommonPlace Panels")]
	public bool LIVES_PANEL_NAME 										= false;
	public bool LIFT_LIVES_PANEL_NAME									= false;
	public bool DIAMONDS_SHOP_PANEL_NAME								= false;
	public bool COINS_SHOP_PANEL_NAME									= false;
	public bool PRE_PLAY_PANEL_NAME 									= false;
	public bool HOW_TO_PLAY_PANEL_NAME									= false;
	public bool CESTINO_USAGE_BOOSTER_BUY_PANEL_NAME					= false;
	public bool GUANTO_USAGE_BOOSTER_BUY_PANEL_NAME						= false;
	public bool FB_CONNECTION_PANEL_NAME								= false;
	public bool FB_DISCONNECTION_PANEL_NAME								= false;
	public bool BRARETRA_COLLECTION_PANEL_NAME								= false;
	public bool BRARETRA_LOCKED_SELFIE_PANEL								= false;
	public bool NO_INTERNET_CONNECTION_PANEL_NAME						= false;
	public bool PURCHASE_DIAMONDS_PANEL_NAME							= false;
	public bool TARGET_INFO_PANEL_NAME									= false;
	public bool RATE_TRIPPY_NUMES_GAME									= false;

	/// <summary>
	/// Handled by OnlyMainScreenPanelsControl; the header groups them by scene, but nothing in the
	/// code checks which scene is loaded before spawning.
	/// </summary>
	[Header ("Only MainScreen Panels")]
	public bool SETTINGS_PANEL_NAME										= false;
	public bool CONDITIONS_PANEL_NAME									= false;
	public bool PRIVACY_POLICY_PANEL_NAME								= false;
	public bool CREDITS_PANEL_NAME										= false;
	public bool RESTORE_PURCHASES_PANEL_NAME							= false;

	/// <summary>
	/// Handled by OnlySerpePanelsControl, also with no scene check.
	/// </summary>
	[Header ("Only Serpe Panels")]
	public bool ROULETTE_PANEL_NAME										= false;
	public bool TELL_ABOUT_ROULETTE_PANEL_NAME							= false;

	/// <summary>
	/// Mapped in itemsUnlockPanelsControl; the BRARETRA entries here load from the BraretraPanels
	/// folder, not UnlockItems.
	/// </summary>
	[Header ("ItemUnlock Panels")]
	public bool ITEM_CESTINO_UNLOCKED_PANEL_RES							= false;
	public bool ITEM_GUANTO_UNLOCKED_PANEL_RES							= false;
	public bool ITEM_ENERGYBARS_UNLOCKED_PANEL_RES						= false;
	public bool PAINTBRUSH_UNLOCKED_PANEL_RES							= false;
	public bool DICE_UNLOCKED_PANEL_RES									= false;
	public bool BALLOON_UNLOCKED_PANEL_RES								= false;
	public bool HOT_AIR_BALLOON_UNLOCKED_PANEL_RES						= false;
	public bool CLAW_UNLOCKED_PANEL_RES									= false;
	public bool BOOMERANG_UNLOCKED_PANEL_RES							= false;
	public bool SUPER_PAINTBRUSH_UNLOCKED_PANEL_RES						= false;
	public bool SUPER_DICE_UNLOCKED_PANEL_RES							= false;
	public bool SWAPPER_UNLOCKED_PANEL_RES								= false;
	public bool NUME_BLUE_SAVED_PANEL_RES								= false;
	public bool NUME_GREEN_SAVED_PANEL_RES								= false;
	public bool NUME_ORANGE_SAVED_PANEL_RES								= false;
	public bool BRARETRA1_BEEN_PANEL_RES									= false;
	public bool BRARETRA2_MOONIEMAN_PANEL_RES								= false;
	public bool BRARETRA3_VAMPYMAN_PANEL_RES								= false;
	public bool BRARETRA4_JOHN_PANEL_RES									= false;
	#endregion

	/// <summary>
	/// Every trigger goes through this spawner's CreateAndShowIt, so if the component is missing
	/// the first ticked box throws.
	/// </summary>
	CommonPanelSpawnerView cpsv;

	protected override void Awake()
	{
		// Calling base.Awake keeps the View base class's own Awake behaviour, which this override
		// would otherwise replace.
		base.Awake();
		cpsv = GetComponent<CommonPanelSpawnerView>();
	}

	/// <summary>
	/// Has no enabled flag of its own; with no box ticked every check fails and nothing spawns, so
	/// the per-frame cost is just the bool tests.
	/// </summary>
	void Update()
	{
		// This order fixes spawn order when boxes from several groups are ticked together: common
		// place, main screen, Serpe, then item unlock.
		CommonPlaceControl ();
		OnlyMainScreenPanelsControl ();
		OnlySerpePanelsControl ();
		itemsUnlockPanelsControl ();
	}

	/// <summary>
	/// Every block follows one pattern: spawn by path, then clear the trigger. Clearing makes each
	/// tick spawn exactly once; without it the panel would be spawned again every frame.
	/// </summary>
	private void CommonPlaceControl()
	{
		// Common place
		if (LIVES_PANEL_NAME) 
		{
			// Some paths are bare names like this one, others are nested folder paths; the string
			// goes to CreateAndShowIt as written, so it must match how the spawner resolves
			// resources.
			cpsv.CreateAndShowIt("LIVES_PANEL_NOCU");
			LIVES_PANEL_NAME = false;
		}
		if (LIFT_LIVES_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/LIFT_LIVES_PANEL_NOCU");
			LIFT_LIVES_PANEL_NAME = false;
		}
		if (DIAMONDS_SHOP_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("DIAMOND_SHOP_PANEL_NOCU");
			DIAMONDS_SHOP_PANEL_NAME = false;
		}
		if (COINS_SHOP_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("COINS_SHOP_PANEL_NOCU");
			COINS_SHOP_PANEL_NAME = false;
		}
		if (PRE_PLAY_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("PREPLAY_PANEL_NOCU");
			PRE_PLAY_PANEL_NAME = false;
		}
		if (HOW_TO_PLAY_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("HOW_TO_PLAY_PANEL_NOCU");
			HOW_TO_PLAY_PANEL_NAME = false;
		}
		if (CESTINO_USAGE_BOOSTER_BUY_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("CESTINO_USAGE_BOOSTER_BUYPANEL_NOCU");
			CESTINO_USAGE_BOOSTER_BUY_PANEL_NAME = false;
		}
		if (GUANTO_USAGE_BOOSTER_BUY_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("GUANTO_USAGE_BOOSTER_BUYPANEL_NOCU");
			GUANTO_USAGE_BOOSTER_BUY_PANEL_NAME = false;
		}
		if (FB_CONNECTION_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/FB_CONNECTION_PANEL_NOCU");
			FB_CONNECTION_PANEL_NAME = false;
		}
		if (FB_DISCONNECTION_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/FB_DISCONNECTION_PANEL_NOCU");
			FB_DISCONNECTION_PANEL_NAME = false;
		}
		if (BRARETRA_COLLECTION_PANEL_NAME) 
		{
			// Unlike the locked-selfie entry below, this path has no folder prefix.
			cpsv.CreateAndShowIt("BRARETRA_COLLECTION_PANEL");
			BRARETRA_COLLECTION_PANEL_NAME = false;
		}
		if (BRARETRA_LOCKED_SELFIE_PANEL) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/BraretraPanels/BRARETRA_LOCKED_SELFIE_PANEL");
			BRARETRA_LOCKED_SELFIE_PANEL = false;
		}
		if (NO_INTERNET_CONNECTION_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/NO_INTERNET_CONNECTION_PANEL");
			NO_INTERNET_CONNECTION_PANEL_NAME = false;
		}
		if (PURCHASE_DIAMONDS_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/PURCHASE_DIAMONDS_PANEL");
			PURCHASE_DIAMONDS_PANEL_NAME = false;
		}
		if (TARGET_INFO_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("TARGET_INFO_PANEL");
			TARGET_INFO_PANEL_NAME = false;
		}
		if (RATE_TRIPPY_NUMES_GAME) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/OtherPanels/RATE_TRIPPY_PANEL");
			RATE_TRIPPY_NUMES_GAME = false;
		}
	}

	/// <summary>
	/// Same trigger-spawn-clear pattern; the blocks are independent, so two ticked boxes give two
	/// panels in this order.
	/// </summary>
	private void OnlyMainScreenPanelsControl()
	{
		// Only Main Screen Panels
		if (SETTINGS_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("SETTINGS_PANEL_NOCU");
			SETTINGS_PANEL_NAME = false;
		}
		if (CONDITIONS_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("CONDITIONS_PANEL_NOCU");
			CONDITIONS_PANEL_NAME = false;
		}
		if (PRIVACY_POLICY_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("PRIVACY_POLICY_PANEL_NOCU");
			PRIVACY_POLICY_PANEL_NAME = false;
		}
		if (CREDITS_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("CREDITS_PANEL_NOCU");
			CREDITS_PANEL_NAME = false;
		}
		if (RESTORE_PURCHASES_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("RESTORE_PURCHASES_PANEL_NOCU");
			RESTORE_PURCHASES_PANEL_NAME = false;
		}
	}

	/// <summary>
	/// Serpe group, two triggers, same pattern.
	/// </summary>
	private void OnlySerpePanelsControl()
	{
		// Only Serpe Panels
		if (ROULETTE_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("ROULETTE_PANEL");
			ROULETTE_PANEL_NAME = false;
		}
		if (TELL_ABOUT_ROULETTE_PANEL_NAME) 
		{
			cpsv.CreateAndShowIt("TELL_ABOUT_ROULETTE_PANEL");
			TELL_ABOUT_ROULETTE_PANEL_NAME = false;
		}
	}

	/// <summary>
	/// Paths split across WithCuscino, Type1, WithMentore and WithNume subfolders plus
	/// BraretraPanels, and the WithMentore ones end in _M, so a new entry's path must be copied
	/// exactly.
	/// </summary>
	private void itemsUnlockPanelsControl()
	{
		// ItemUnlock Panels
		if (ITEM_CESTINO_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_CESTINO_Unlocked_Panel");
			ITEM_CESTINO_UNLOCKED_PANEL_RES = false;
		}
		if (ITEM_GUANTO_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_GUANTO_Unlocked_Panel");
			ITEM_GUANTO_UNLOCKED_PANEL_RES = false;
		}
		if (ITEM_ENERGYBARS_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_ENERGYBARS_Unlocked_Panel");
			ITEM_ENERGYBARS_UNLOCKED_PANEL_RES = false;
		}
		if (PAINTBRUSH_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/Type1/PAINTBRUSH_Unlocked_Panel");
			PAINTBRUSH_UNLOCKED_PANEL_RES = false;
		}
		if (DICE_UNLOCKED_PANEL_RES) 
		{
			// DICE uses WithMentore with the _M suffix while SUPER_DICE below uses Type1 without
			// it; each field is tied to its own path.
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithMentore/DICE_Unlocked_Panel_M");
			DICE_UNLOCKED_PANEL_RES = false;
		}
		if (BALLOON_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/Type1/BALLOON_Unlocked_Panel");
			BALLOON_UNLOCKED_PANEL_RES = false;
		}
		if (HOT_AIR_BALLOON_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/Type1/HOT_AIR_BALLOON_Unlocked_Panel");
			HOT_AIR_BALLOON_UNLOCKED_PANEL_RES = false;
		}
		if (CLAW_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithMentore/CLAW_Unlocked_Panel_M");
			CLAW_UNLOCKED_PANEL_RES = false;
		}
		if (BOOMERANG_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithMentore/BOOMERANG_Unlocked_Panel_M");
			BOOMERANG_UNLOCKED_PANEL_RES = false;
		}
		if (SUPER_PAINTBRUSH_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithMentore/SUPER_PAINTBRUSH_Unlocked_Panel_M");
			SUPER_PAINTBRUSH_UNLOCKED_PANEL_RES = false;
		}
		if (SUPER_DICE_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/Type1/SUPER_DICE_Unlocked_Panel");
			SUPER_DICE_UNLOCKED_PANEL_RES = false;
		}
		if (SWAPPER_UNLOCKED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/Type1/SWAPPER_Unlocked_Panel");
			SWAPPER_UNLOCKED_PANEL_RES = false;
		}
		if (NUME_BLUE_SAVED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_BLUE_SAVED_Panel");
			NUME_BLUE_SAVED_PANEL_RES = false;
		}
		if (NUME_GREEN_SAVED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_GREEN_SAVED_Panel");
			NUME_GREEN_SAVED_PANEL_RES = false;
		}
		if (NUME_ORANGE_SAVED_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_ORANGE_SAVED_Panel");
			NUME_ORANGE_SAVED_PANEL_RES = false;
		}
		// These share the BraretraPanels folder with BRARETRA_LOCKED_SELFIE_PANEL from the common
		// group.
		if (BRARETRA1_BEEN_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/BraretraPanels/BRARETRA1_BEEN_PANEL");
			BRARETRA1_BEEN_PANEL_RES = false;
		}
		if (BRARETRA2_MOONIEMAN_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/BraretraPanels/BRARETRA2_MOONIEMAN_PANEL");
			BRARETRA2_MOONIEMAN_PANEL_RES = false;
		}
		if (BRARETRA3_VAMPYMAN_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/BraretraPanels/BRARETRA3_VAMPYMAN_PANEL");
			BRARETRA3_VAMPYMAN_PANEL_RES = false;
		}
		if (BRARETRA4_JOHN_PANEL_RES) 
		{
			cpsv.CreateAndShowIt("UnatantumPanels/BraretraPanels/BRARETRA4_JOHN_PANEL");
			BRARETRA4_JOHN_PANEL_RES = false;
		}
	}
}
