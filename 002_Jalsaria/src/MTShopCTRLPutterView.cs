/*
 * Fills a row of placeholder transforms with shop controls. The first slots get one instantiated
 * controller per tool returned by the shop model, in that order, and every remaining slot gets a
 * lock prefab labelled with its unlock level. Each rebuild first destroys the first child of every
 * placeholder, then instantiates fresh objects from Resources.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using ObreMex.SuperInvoke;


public class MTShopCTRLPutterView : View
{
    /// <summary>
    /// Slot anchors in bar order; the index i is also cast to an UnlockMTShopBij.MTShopPlaceID when
    /// a lock is placed in that slot.
    /// </summary>
    public Transform[] booster_PH;

    [Inject]
    public IMTShopModel mTShopModel    {get; set;}

    public void Init()
    {
	  
    }

    public void SetShopMagicToolsBar()           
    {
        ClearShopMagicToolsBar();
        // The model's tool list; its length decides where controllers stop and locks begin.
        var mTtoUse = mTShopModel.GetMTtoUse();
      
        // Example: with five anchors and three tools, slots 0 to 2 get the tools' controllers and
        // slots 3 and 4 get locks; any tool beyond the anchor count is not shown.
        for (int i=0; i<booster_PH.Length; i++)
        {
            if (i < mTtoUse.Length)
            {
                SetShopMagicToolsCtrl(mTtoUse[i] , i);
            }
            else
            {
                SetLucchetto(i);
            }
           
        }
    }
    
    private void SetShopMagicToolsCtrl(IDMagicTools mtToSet, int position)
    {
        GameObject controllerMTShow  = GetMtShopControllerFromId(mtToSet);

        // Parent first, then copy the anchor's world position and reset the local scale to one, so
        // the controller sits on the anchor at its prefab size.
        controllerMTShow.transform.SetParent(booster_PH[position]);

        controllerMTShow.transform.position = booster_PH[position].position;

        controllerMTShow.transform.localScale = Vector3.one;

    }
    private void SetLucchetto(int position)
    {

        Transform lucchetto = Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/LucchettoGO")).transform;

        lucchetto.SetParent(booster_PH[position]);

        lucchetto.position = booster_PH[position].position;

        lucchetto.localScale = Vector3.one;

        // The slot index is cast straight to a place id, so the anchor order has to match that
        // enum's order.
        var spotUnlockLevel = UnlockMTShopBij.GetLevelWhichUnlockPlace((UnlockMTShopBij.MTShopPlaceID)position);
        // The label is set after a 0.1 delay through SuperInvoke, and the closure captures this
        // lock and its level.
        SuperInvoke.Run(()=>SetLucchettoText(lucchetto, spotUnlockLevel),0.1f);
    }

    private void SetLucchettoText(Transform lucchetto, int spotUnlockLevel)
    {
        lucchetto.GetComponentInChildren<Text>().text = spotUnlockLevel.ToString();
    }

    public void ClearShopMagicToolsBar()
    {
        foreach (var boosterPh in booster_PH)
        {
            // Only child 0 of each anchor is destroyed, so each anchor is expected to hold at most
            // one control; empty anchors are skipped.
            if (boosterPh.childCount > 0)
            {
                Destroy(boosterPh.GetChild(0).gameObject);
            }
        }
    }
    private GameObject GetMtShopControllerFromId(IDMagicTools mtToSpawn)
    {
        GameObject mtShopControllerSelected;

        switch (mtToSpawn)
        {
            case IDMagicTools.PAINTBRUSH:              
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/PAINTBRUSH_ShopCTRL"));

                break;

            case IDMagicTools.DICE:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/DICE_ShopCTRL"));

                break;
            case IDMagicTools.BALLOON:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/BALLOON_ShopCTRL"));

                break;
            case IDMagicTools.HOT_AIR_BALLOON:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/HOT_AIR_BALLOON_ShopCTRL"));

                break;
            case IDMagicTools.SWAPPER:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/SWAPPER_ShopCTRL"));

                break;
            case IDMagicTools.CLAW:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/CLAW_ShopCTRL"));

                break;
            case IDMagicTools.BOOMERANG:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/BOOMERANG_ShopCTRL"));

                break;
            case IDMagicTools.SUPER_PAINTBRUSH:              
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/SUPER_PAINTBRUSH_ShopCTRL"));

                break;

            case IDMagicTools.SUPER_DICE:
                mtShopControllerSelected= Instantiate(Resources.Load<GameObject>("GP_Resos/UiInfShopBar/SUPER_DICE_ShopCTRL"));

                break;
    


            default:
                // Reached for any id without a prefab case above, such as NONE or FREEZE_LAV.
                throw new System.Exception("Invalid crtl Instantiate request: " + mtToSpawn);

        }
        return mtShopControllerSelected ;
    }
}
