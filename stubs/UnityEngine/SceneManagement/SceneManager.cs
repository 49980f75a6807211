// Stand-in for the Unity engine: SceneManager, loading scenes by name through a table the start fills.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<string> names = new List<string>();
		static readonly List<Action> builds = new List<Action>();
		static Scene active = new Scene("", 0);

		// The stand-in's own: a scene is a build action that creates its root objects.
		public static void RegisterScene(string name, Action build)
		{
			int index = names.IndexOf(name);
			if (index >= 0) builds[index] = build;
			else
			{
				names.Add(name);
				builds.Add(build);
			}
		}

		public static Scene GetActiveScene() { return active; }

		// Loads at once: the scene's objects go (but those kept by DontDestroyOnLoad), the build runs,
		// then its objects get Awake and OnEnable, as after a scene load in Unity.
		public static void LoadScene(string sceneName)
		{
			int index = names.IndexOf(sceneName);
			if (index < 0)
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			foreach (GameObject go in Lifecycle.LiveGameObjects())
				if (go.transform.parent == null && !go.isAsset && !go.keepOnLoad) Lifecycle.DestroyNow(go);
			active = new Scene(sceneName, index);
			Lifecycle.Suspended++;
			try
			{
				builds[index]();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			finally
			{
				Lifecycle.Suspended--;
			}
			foreach (GameObject go in Lifecycle.LiveGameObjects())
				if (go.transform.parent == null && !go.isAsset) Lifecycle.Refresh(go);
		}

		internal static void Reset()
		{
			names.Clear();
			builds.Clear();
			active = new Scene("", 0);
		}
	}
}
