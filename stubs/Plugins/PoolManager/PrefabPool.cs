// Stand-in for PoolManager (PathologicalGames): PrefabPool, the instances of one prefab kept by a SpawnPool.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	[System.Serializable]
	public class PrefabPool
	{
		public Transform prefab;
		// Instances made (inactive) as soon as the pool is added to a SpawnPool.
		public int preloadAmount = 1;
		public float preloadDelay;

		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool() { }

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}
	}
}
