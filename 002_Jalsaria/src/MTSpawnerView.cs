/*
 * Spawns magic tools from the pool named MagicTools_Pond, found on first spawn, using the id's
 * enum name as the prefab name, for example DICE. Each tool sits at and under the given parent,
 * and despawning waits the given seconds.
 */
using UnityEngine;
using PathologicalGames;

public class MTSpawnerView : MonoBehaviour
{
	SpawnPool spanwPool;

	public Transform SpawnMagicTool(IDMagicTools idMT, Transform parent)
	{
		if (spanwPool == null) 
		{
			spanwPool = SpawnFinder.findSpanwPool ("MagicTools_Pond");
		}
		return spanwPool.Spawn(idMT.ToString(), parent.transform.position, Quaternion.identity, parent);
	}

	public void DespawnMagicTool(Transform magicTool, float seconds)
	{
		spanwPool.Despawn(magicTool, seconds, this.spanwPool.transform); 

	}

}
