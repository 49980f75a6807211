/*
 * Keeps a SpawnPool stocked with one prefab pool per buy panel whose name matches a magic tool
 * that the shop model lists for use. Initialization and UpdatePond run the same two steps: map
 * each tool to its panel name, then scan the BuyPanels prefabs for exact name matches. The most
 * recent Awake stores its instance in a static field, which GetInstance returns.
 */
using PathologicalGames;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.Assertions;

public class MTBuyPanelsPondView : View, IPondCtrl{

    private const int PRELOAD_AMOUNT = 1;
    private const float PRELOAD_DELAY = 0.6f;

    public Transform[] BuyPanels;

    [Inject]
    public IMTShopModel mtShopModel{ get; set; }

    private SpawnPool MTBuyPanelsPond;
    private IDMagicTools[] mtInUiInf;
    private string[] NamesMTBuyPanelsToBeInGP;

    private static MTBuyPanelsPondView thisIsMe;

    protected override void Awake(){
        base.Awake();
        thisIsMe = this;
    }

    public void InitializeDinamically(ILevelSettings levelSettings){
        initVars();
        findPrefabToPutInPond();
    }

    public void UpdatePond(){
        initVars();
        findPrefabToPutInPond();
    }

    private void initVars(){
        MTBuyPanelsPond = base.GetComponent<SpawnPool>();
        mtInUiInf = mtShopModel.GetMTtoUse();
        NamesMTBuyPanelsToBeInGP = new string[mtInUiInf.Length];
        for( int i = 0; i < mtInUiInf.Length; ++i ){
            NamesMTBuyPanelsToBeInGP[i] = BoosterIDsBijector.GetPanelNameFromIdBooster( BoosterIDsBijector.GetIdBoosterFromIDMagicTools(mtInUiInf[i]) );
        }
    }

    private void findPrefabToPutInPond(){
        for( int i = 0; i < BuyPanels.Length; ++i ){
            for( int j = 0; j < NamesMTBuyPanelsToBeInGP.Length; ++j ){
                // Names must match Transform.name exactly; a prefab whose name is not listed gets
                // no pool.
                if( BuyPanels[i].name == NamesMTBuyPanelsToBeInGP[j] ){
                    addPrefabToPond( BuyPanels[i] );
                }
            }
        }
    }

    private void addPrefabToPond(Transform buyPanel){
        PrefabPool buyPanelPrefabPool = new PrefabPool( buyPanel );
        buyPanelPrefabPool.preloadAmount = PRELOAD_AMOUNT;
        buyPanelPrefabPool.preloadDelay = PRELOAD_DELAY;

        // A pool is created only for a prefab that has none yet, so repeated UpdatePond calls do
        // not duplicate pools, and a panel listed twice still gets one pool.
        if( MTBuyPanelsPond.GetPrefabPool(buyPanel) == null )
            MTBuyPanelsPond.CreatePrefabPool(buyPanelPrefabPool);
    }

    public static MTBuyPanelsPondView GetInstance(){
        return thisIsMe;
    }
}
