/*
 * Finds a spawn pool by name, first in the PoolManager registry, then as a scene GameObject
 * carrying a SpawnPool; it returns null if neither exists.
 */
using PathologicalGames;
using UnityEngine;

public class SpawnFinder {

    public static SpawnPool findSpanwPool(string spawnPoolNameGO) {
        SpawnPool spawnPool = null;
        if (!PoolManager.Pools.TryGetValue(spawnPoolNameGO, out spawnPool)) {
            GameObject go = GameObject.Find(spawnPoolNameGO);
            if (go != null) {
                spawnPool = go.GetComponent<SpawnPool>();
            }
        }
        return spawnPool;
    }
}
