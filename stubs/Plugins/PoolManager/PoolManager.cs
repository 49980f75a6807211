// Stand-in for PoolManager (PathologicalGames): PoolManager, the registry of the scene's spawn pools by name.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		// Every SpawnPool registers here under its poolName while it exists.
		public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();

		// A reset of the engine clears the scene without OnDestroy, so the registry is emptied with it.
		static PoolManager()
		{
			PlayerLoop.OnReset += () => Pools.Clear();
		}
	}
}
