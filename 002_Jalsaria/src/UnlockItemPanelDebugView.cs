/*
 * Debug shortcut that shows a fixed panel by resource path while U is held. Keypad 1 to 4 show
 * unlock panels, keypad 6 shows a Braretra panel and keypad 5 does nothing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class UnlockItemPanelDebugView : View {
    [Inject]
    public ShowPanelSignal showPanelSignal { get; set; }

    public void Init()
    {


    }

    void Update()
    {
        // U is read with GetKey, so it must stay held; each keypad key uses GetKeyDown, so a held
        // key shows its panel only once.
        if (Input.GetKey(KeyCode.U))
        {
            if (Input.GetKeyDown(KeyCode.Keypad1))
            {
                showPanelSignal.Dispatch("UnatantumPanels/UnlockItems/All_Panels/Type1/PAINTBRUSH_Unlocked_Panel");
            }
            if (Input.GetKeyDown(KeyCode.Keypad2))
            {
                showPanelSignal.Dispatch("UnatantumPanels/UnlockItems/All_Panels/WithMentore/DICE_Unlocked_Panel_M");
            }
            if (Input.GetKeyDown(KeyCode.Keypad3))
            {
                showPanelSignal.Dispatch("UnatantumPanels/UnlockItems/All_Panels/WithCuscino/ITEM_CESTINO_Unlocked_Panel");
            }
            if (Input.GetKeyDown(KeyCode.Keypad4))
            {
                showPanelSignal.Dispatch("UnatantumPanels/UnlockItems/All_Panels/WithNume/NUME_BLUE_SAVED_Panel");
            }
            if (Input.GetKeyDown(KeyCode.Keypad5))
            {
                
            }

            if(Input.GetKeyDown(KeyCode.Keypad6))
            {
                showPanelSignal.Dispatch("UnatantumPanels/BraretraPanels/BRARETRA1_BEEN_PANEL");
            }
        }
    }
}
