// Stand-in for the Unity engine: Resources, the assets the start registers by path; any other path gives a blank placeholder named after it (missing art).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<string, Action<GameObject>> builders = new Dictionary<string, Action<GameObject>>();

		// The stand-in's own: a prefab built on its first Load; the builder adds components and children
		// (GameObjects created meanwhile are prefab parts, outside the scene, and get no Awake).
		public static void Register(string path, Action<GameObject> build)
		{
			assets.Remove(path);
			builders[path] = build;
		}

		public static Object Load(string path) { return Load<Object>(path); }

		public static T Load<T>(string path) where T : Object
		{
			if (!assets.TryGetValue(path, out Object asset))
			{
				asset = Create(path, typeof(T));
				if (asset == null) return null;
				assets[path] = asset;
			}
			if (asset is T found) return found;
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(typeof(T)))
				return go.GetComponent<T>() ?? (T)(Object)go.AddComponent(typeof(T));
			return null;
		}

		static Object Create(string path, Type kind)
		{
			string assetName = path.Substring(path.LastIndexOf('/') + 1);
			bool prefab = builders.TryGetValue(path, out Action<GameObject> build);
			if (!prefab) Debug.Log("Resources: nothing registered at '" + path + "', a blank placeholder is used");
			if (prefab || kind == typeof(Object) || kind == typeof(GameObject) || typeof(Component).IsAssignableFrom(kind))
			{
				bool was = Lifecycle.CreatingAssets;
				Lifecycle.CreatingAssets = true;
				try
				{
					GameObject go = new GameObject(assetName);
					if (prefab) build(go);
					return go;
				}
				finally
				{
					Lifecycle.CreatingAssets = was;
				}
			}
			if (kind.IsAbstract) return null;
			Object placeholder = (Object)Activator.CreateInstance(kind, true);
			placeholder.name = assetName;
			return placeholder;
		}

		public static void UnloadUnusedAssets() { }

		internal static void Reset()
		{
			assets.Clear();
			builders.Clear();
		}
	}
}
