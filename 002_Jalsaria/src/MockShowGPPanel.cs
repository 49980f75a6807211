/*
 * A debug helper that turns inspector checkboxes into one-shot panel requests. Awake caches the
 * CommonPanelSpawnerView on the same GameObject. Every Update walks the gameplay-panel flags and
 * then the buy-panel flags. Each set flag passes its fixed path string to CreateAndShowIt and is
 * cleared at once, so ticking a box shows its panel a single time. Several boxes ticked in one
 * frame all fire in that frame, in the order they are checked.
 */
using UnityEngine;

public class MockShowGPPanel : MonoBehaviour
{
    [Header("Only GP Panels")]
    public bool START_GAME_INFO_TARGET_PANEL_NAME_RES;
    public bool LEVEL_FAILED_PANEL_NAME;
    public bool LEVEL_PASSED_PANEL_NAME_RES;
    public bool BOARD_FULL_PANEL_NAME_RES;
	public bool MOVES_RUN_OUT_PANEL_NAME_RES; 
    public bool BOARDFULL_AND_MOVESRANOUT_PANEL_NAME;
    public bool TIME_RUN_OUT_PANEL_NAME_RES;
    public bool BOMB_EXPLODED_PANEL_NAME;

    [Header("MT Buy Panels")]
    public bool PAINTBRUSH_BUY_PANEL_NAME;
    public bool DICE_BUY_PANEL_NAME;
	public bool SUPER_PAINTBRUSH_BUY_PANEL_NAME;
	public bool SUPER_DICE_BUY_PANEL_NAME;
    public bool BALLOON_BUY_PANEL_NAME;
    public bool HOT_AIR_BALLOON_BUY_PANEL_NAME;
    public bool BOOMERANG_BUY_PANEL_NAME;
    public bool CLAW_BUY_PANEL_NAME;
    public bool SWAPPER_BUY_PANEL_NAME;


    /// <summary>
    /// Looked up once in Awake, so the spawner must sit on this same GameObject, because every flag
    /// handler calls through it.
    /// </summary>
    CommonPanelSpawnerView cpsv;

    void Awake()
    {
        cpsv = GetComponent<CommonPanelSpawnerView>(); 
    }

    void Update()
    {
        // When flags from both groups are set in the same frame, gameplay panels are requested
        // before buy panels.
        OnlyGPPanelsControl();

        mtBuyPanelsControl();
    }



    void OnlyGPPanelsControl()
    {
        if (START_GAME_INFO_TARGET_PANEL_NAME_RES)
        {
            cpsv.CreateAndShowIt("UnatantumPanels/OnlyGPPanels/START_GAME_INFO_TARGET_PANEL");
            // Clearing the flag right after the call keeps the panel from being created again on
            // every following frame.
            START_GAME_INFO_TARGET_PANEL_NAME_RES = false;
        }
    

        if(LEVEL_FAILED_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("LEVEL_FAILED_PANEL");
            LEVEL_FAILED_PANEL_NAME = false;
        }

        if(LEVEL_PASSED_PANEL_NAME_RES)
        {
            cpsv.CreateAndShowIt("LEVEL_PASSED_PANEL");
            LEVEL_PASSED_PANEL_NAME_RES = false;
        }
    
        if(BOARD_FULL_PANEL_NAME_RES)
        {
            cpsv.CreateAndShowIt("BOARD_FULL_PANEL_V2");
            BOARD_FULL_PANEL_NAME_RES = false;
        }

        if(MOVES_RUN_OUT_PANEL_NAME_RES)
        {
            cpsv.CreateAndShowIt("MOVES_RUN_OUT_PANEL_V3");
            MOVES_RUN_OUT_PANEL_NAME_RES = false;
        }

        if(BOARDFULL_AND_MOVESRANOUT_PANEL_NAME)
        {
            // Some paths carry the UnatantumPanels/OnlyGPPanels/ folder prefix and others are bare
            // names; each string is passed to the spawner unchanged.
            cpsv.CreateAndShowIt("UnatantumPanels/OnlyGPPanels/BOARDFULL_AND_MOVESRANOUT_PANEL");
            BOARDFULL_AND_MOVESRANOUT_PANEL_NAME = false;
        }

        if(TIME_RUN_OUT_PANEL_NAME_RES)
        {
            cpsv.CreateAndShowIt("UnatantumPanels/OnlyGPPanels/TIME_RUN_OUT_PANEL");
            TIME_RUN_OUT_PANEL_NAME_RES = false;
        }
    }


    /// <summary>
    /// Same one-shot pattern as the gameplay group: test the flag, request the panel, then reset
    /// the flag.
    /// </summary>
    void mtBuyPanelsControl()
    {
        if (PAINTBRUSH_BUY_PANEL_NAME)
        {
            // Every buy-panel name here ends in _NOCU, and that suffix is part of the string
            // handed to the spawner.
            cpsv.CreateAndShowIt("PAINTBRUSH_BUYPANEL_NOCU");
            PAINTBRUSH_BUY_PANEL_NAME = false;
        }


        if (DICE_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("DICE_BUYPANEL_NOCU");
            DICE_BUY_PANEL_NAME = false;
        }

		if (SUPER_PAINTBRUSH_BUY_PANEL_NAME)
		{
			cpsv.CreateAndShowIt("SUPER_PAINTBRUSH_BUYPANEL_NOCU");
			SUPER_PAINTBRUSH_BUY_PANEL_NAME = false;
		}


		if (SUPER_DICE_BUY_PANEL_NAME)
		{
			cpsv.CreateAndShowIt("SUPER_DICE_BUYPANEL_NOCU");
			SUPER_DICE_BUY_PANEL_NAME = false;
		}

        if (BALLOON_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("BALLOON_BUYPANEL_NOCU");
            BALLOON_BUY_PANEL_NAME = false;
        }
        if (HOT_AIR_BALLOON_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("HOT_AIR_BALLOON_BUYPANEL_NOCU");
            HOT_AIR_BALLOON_BUY_PANEL_NAME = false;
        }
        if (BOOMERANG_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("BOOMERANG_BUYPANEL_NOCU");
            BOOMERANG_BUY_PANEL_NAME = false;
        }
        if (CLAW_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("CLAW_BUYPANEL_NOCU");
            CLAW_BUY_PANEL_NAME = false;
        }
        if (SWAPPER_BUY_PANEL_NAME)
        {
            cpsv.CreateAndShowIt("SWAPPER_BUYPANEL_NOCU");
            SWAPPER_BUY_PANEL_NAME = false;
        }
    }
}
