/*
 * Debug key handler for the magic-tool shop. While Right Shift is held, B replaces the current
 * tools with the inspector's mt array, and R replaces them with three random tools chosen from
 * those available at level 1000. Both paths first dispatch the removal of the old tools as booster
 * ids. They then push the new set to the logic, refresh the shop controller and dispatch booster
 * quantities 0.2 seconds later.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections;
using ObreMex.SuperInvoke;
using System.Collections.Generic;
using ObreMex.Utils.Random;

public class ShoppedMtPersonalizzateView : View {

    [Inject]
    public SetMTShopInLogicSignal setMtShopInLogicSignal { get; set; }

    [Inject]
    public PleaseUpdateShopControllerDDDSignal pleaseUpdateShopControllerDddSignal { get; set; }

    [Inject]
    public DispatchBoostersQuantitySignal dispatchBoostersQuantitySignal { get; set; }

    [Inject]
    public BoostersRemovedFromSceneDDDSignal boostersRemovedFromSceneDDDSignal { get; set; }

    [Inject]
    public IMTShopModel mtShopModel { get; set; }

    public IDMagicTools[] mt;

    public void Init()
    {
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.RightShift))
        {
            if (Input.GetKeyDown(KeyCode.B))
            {
                // Removal runs before the new set is pushed, so the old tools are announced as
                // gone while the model still lists them.
                RemoveOldMts();
                SetMtPersonalizzate();
            }
            if (Input.GetKeyDown(KeyCode.R))
            {
                RemoveOldMts();
                SetRandomMt();
            }
        }
    }

    private void SetMtPersonalizzate()
    {
        setMtShopInLogicSignal.Dispatch(mt);
        pleaseUpdateShopControllerDddSignal.Dispatch();
        SuperInvoke.Run(() => dispatchBoostersQuantitySignal.Dispatch(),0.2f );
    }

    private void RemoveOldMts()
    {
        // Each old tool maps one to one to its in-game booster id, so the removal list has the
        // same count.
        IDMagicTools[] previousMts = mtShopModel.GetMTtoUse();
        List<IDBoosterInGp> previousMtsInGp = new List<IDBoosterInGp>();

        for (int i = 0; i < previousMts.Length; i++)
        {
            IDBoosterInGp boosterInGp = BoosterIDsBijector.GetIdBoosterFromIDMagicTools(previousMts[i]);
            previousMtsInGp.Add(boosterInGp);
        }

        boostersRemovedFromSceneDDDSignal.Dispatch(previousMtsInGp);
    }

    private void SetRandomMt()
    {
        // A fixed level of 1000 is used for the availability lookup.
        int ctpLavel = 1000;
        IList<IDMagicTools> chosenBoostersShop = RandomUtil.ChooseElements(3, UnlockMTShopBij.GetCurrentLevelAvaiableMagicToolsShop(ctpLavel));

        setMtShopInLogicSignal.Dispatch(chosenBoostersShop);
        pleaseUpdateShopControllerDddSignal.Dispatch();
        SuperInvoke.Run(() => dispatchBoostersQuantitySignal.Dispatch(), 0.2f);

        // Only the random path also updates the buy-panel pond through its singleton.
        MTBuyPanelsPondView.GetInstance().UpdatePond();
    }
}
