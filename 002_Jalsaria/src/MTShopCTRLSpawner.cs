/*
 * Spawns and despawns shop controller transforms from the pool named MTShopCTRLPond. It looks the
 * pool up in Start, and again on first use if the pool is still null.
 */
using PathologicalGames;
using UnityEngine;

public class MTShopCTRLSpawner : MonoBehaviour 
{
    private SpawnPool mtShopCTRLPond;

    private void Start()
    {
        mtShopCTRLPond         = SpawnFinder.findSpanwPool("MTShopCTRLPond");
    }

    public Transform GetMTShopCTRL(ID_MT_SHOP_CTRL idMtShopCtrl, Transform spawnParent)
    {
        if (mtShopCTRLPond == null)
        {
            mtShopCTRLPond     = SpawnFinder.findSpanwPool("MTShopCTRLPond");
        }

        // The enum value's name is used as the prefab name in the pool, and the controller appears
        // at the parent's position, unrotated, as its child.
        Transform purchasableBoosterController = mtShopCTRLPond.Spawn(idMtShopCtrl.ToString(), spawnParent.transform.position,  Quaternion.identity, spawnParent); //each name of the booster prefabs retain the same 

        return purchasableBoosterController;
    }

    public void DespawnPurchasableBoosterController(Transform idMTShopCTRLToDespan)
    {
        mtShopCTRLPond.Despawn(idMTShopCTRLToDespan, mtShopCTRLPond.transform);
    }

}
