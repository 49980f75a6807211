// Stand-in for PoolManager (PathologicalGames): SpawnPool, spawns prefab instances (reusing despawned ones, else Instantiate, numbered)
// and despawns them (deactivated, kept for reuse); spawned and despawned objects get OnSpawned(SpawnPool) / OnDespawned().
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		// The name in PoolManager.Pools; empty: the GameObject's name without "(Clone)".
		public string poolName = "";
		// The prefab pools set on the pool in the scene or prefab, created when it wakes.
		public List<PrefabPool> perPrefabPoolOptions = new List<PrefabPool>();

		private readonly List<PrefabPool> prefabPools = new List<PrefabPool>();
		private readonly List<KeyValuePair<float, KeyValuePair<Transform, Transform>>> timedDespawns = new List<KeyValuePair<float, KeyValuePair<Transform, Transform>>>();

		private void Awake()
		{
			if (string.IsNullOrEmpty(poolName)) poolName = gameObject.name.Replace("(Clone)", "");
			PoolManager.Pools[poolName] = this;
			foreach (PrefabPool prefabPool in perPrefabPoolOptions) CreatePrefabPool(prefabPool);
		}

		private void OnDestroy()
		{
			SpawnPool registered;
			if (PoolManager.Pools.TryGetValue(poolName, out registered) && registered == this) PoolManager.Pools.Remove(poolName);
		}

		// Despawns the instances whose delayed despawn is due (on the engine clock).
		private void Update()
		{
			foreach (var timed in timedDespawns.ToArray())
			{
				if (timed.Key > Time.time) continue;
				timedDespawns.Remove(timed);
				if (IsSpawned(timed.Value.Key)) Despawn(timed.Value.Key, timed.Value.Value);
			}
		}

		public PrefabPool GetPrefabPool(Transform prefab)
		{
			return prefabPools.Find(p => p.prefab == prefab);
		}

		// Adds the prefab's pool and makes its preloadAmount instances, inactive.
		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			prefabPools.Add(prefabPool);
			while (prefabPool.spawned.Count + prefabPool.despawned.Count < prefabPool.preloadAmount)
			{
				Transform instance = NewInstance(prefabPool);
				instance.gameObject.SetActive(false);
				prefabPool.despawned.Add(instance);
			}
		}

		public Transform Spawn(string prefabName)
		{
			return Spawn(prefabName, Vector3.zero, Quaternion.identity, null);
		}

		public Transform Spawn(string prefabName, Transform parent)
		{
			return Spawn(prefabName, Vector3.zero, Quaternion.identity, parent);
		}

		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot)
		{
			return Spawn(prefabName, pos, rot, null);
		}

		// The prefab is found by name among this pool's prefabs; an unknown name spawns nothing (null, error logged).
		public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot, Transform parent)
		{
			PrefabPool prefabPool = prefabPools.Find(p => p.prefab != null && p.prefab.name == prefabName);
			if (prefabPool == null)
			{
				Debug.LogError("SpawnPool " + poolName + ": prefab '" + prefabName + "' is not in this pool");
				return null;
			}
			return Spawn(prefabPool, pos, rot, parent);
		}

		public Transform Spawn(GameObject prefab, Vector3 pos, Quaternion rot, Transform parent)
		{
			return Spawn(prefab.transform, pos, rot, parent);
		}

		// A prefab this pool does not have yet gets its own PrefabPool.
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot, Transform parent)
		{
			PrefabPool prefabPool = GetPrefabPool(prefab);
			if (prefabPool == null)
			{
				prefabPool = new PrefabPool(prefab);
				prefabPool.preloadAmount = 0;
				CreatePrefabPool(prefabPool);
			}
			return Spawn(prefabPool, pos, rot, parent);
		}

		public bool IsSpawned(Transform instance)
		{
			return instance != null && prefabPools.Exists(p => p.spawned.Contains(instance));
		}

		public void Despawn(Transform instance)
		{
			Despawn(instance, transform);
		}

		// Deactivates the instance under parent and keeps it for the next Spawn of its prefab.
		public void Despawn(Transform instance, Transform parent)
		{
			PrefabPool prefabPool = prefabPools.Find(p => p.spawned.Contains(instance));
			if (prefabPool == null)
			{
				Debug.LogError("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " was not spawned by this pool");
				return;
			}
			timedDespawns.RemoveAll(t => t.Value.Key == instance);
			prefabPool.spawned.Remove(instance);
			prefabPool.despawned.Add(instance);
			SendToComponents(instance, "OnDespawned");
			instance.gameObject.SetActive(false);
			instance.SetParent(parent);
		}

		public void Despawn(Transform instance, float seconds)
		{
			Despawn(instance, seconds, transform);
		}

		// Despawns the instance after seconds, unless it was despawned before.
		public void Despawn(Transform instance, float seconds, Transform parent)
		{
			timedDespawns.Add(new KeyValuePair<float, KeyValuePair<Transform, Transform>>(Time.time + seconds, new KeyValuePair<Transform, Transform>(instance, parent)));
		}

		private Transform Spawn(PrefabPool prefabPool, Vector3 pos, Quaternion rot, Transform parent)
		{
			Transform instance;
			if (prefabPool.despawned.Count > 0)
			{
				instance = prefabPool.despawned[0];
				prefabPool.despawned.RemoveAt(0);
			}
			else
			{
				instance = NewInstance(prefabPool);
			}
			prefabPool.spawned.Add(instance);
			instance.SetParent(parent != null ? parent : transform);
			instance.position = pos;
			instance.rotation = rot;
			instance.gameObject.SetActive(true);
			SendToComponents(instance, "OnSpawned");
			return instance;
		}

		// Named as PoolManager names its instances: the clone's name and its number in its prefab's pool (001, 002…), so
		// two instances of one prefab (the gate's magic tool and the shop bar's) are told apart by name.
		private Transform NewInstance(PrefabPool prefabPool)
		{
			GameObject go = (GameObject)Object.Instantiate(prefabPool.prefab.gameObject);
			go.name += (prefabPool.spawned.Count + prefabPool.despawned.Count + 1).ToString("#000");
			go.transform.SetParent(transform);
			return go.transform;
		}

		// Like an engine message: calls the method of that name on every script of the instance and its active
		// children, with this pool as argument when the method takes one.
		private void SendToComponents(Transform instance, string methodName)
		{
			foreach (MonoBehaviour script in instance.GetComponentsInChildren<MonoBehaviour>())
			{
				for (System.Type type = script.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					MethodInfo method = FindMessageMethod(type, methodName);
					if (method == null) continue;
					try
					{
						method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { this });
					}
					catch (TargetInvocationException e)
					{
						// As with an engine message, the error is logged and the other scripts still get theirs.
						Debug.LogException(e.InnerException ?? e);
					}
					break;
				}
			}
		}

		private static MethodInfo FindMessageMethod(System.Type type, string methodName)
		{
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (method.Name != methodName) continue;
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length == 0 || (parameters.Length == 1 && parameters[0].ParameterType.IsAssignableFrom(typeof(SpawnPool)))) return method;
			}
			return null;
		}
	}
}
