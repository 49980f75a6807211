// The start's part of the engine: the entry scene's root objects with their root components, and the prefabs the game loads.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class EntryScene
{
	public const string NAME = "Entry";

	// Registers the prefabs and the entry scene; LoadScene(NAME) then builds it as the engine loads a scene.
	public static void Register()
	{
		Resources.Register("SceneComplete/MainScreenRootGOv4", go => go.AddComponent<MainScreenBootRoot>());
		Resources.Register("LevelBootRootGO", go => go.AddComponent<LevelBootRoot>());
		SceneManager.RegisterScene(NAME, Build);
	}

	static void Build()
	{
		GameObject crossC = new GameObject("CrossCStuffBootRootGO");
		crossC.AddComponent<DeepSaverErrorsManager>();
		crossC.AddComponent<DeepSaverInitializer>();
		crossC.AddComponent<CrossCStuffBootRoot>();

		new GameObject("LivesAndTimerBootRootGO").AddComponent<LivesAndTimerBootRoot>();

		GameObject ui = new GameObject("UIBootRootGO");
		ui.AddComponent<UIBootRoot>();
		Child(ui, "CanvasLoadingGO").AddComponent<CanvasLoadingView>();
		GameObject gpLoader = Child(ui, "GPLoaderGO");
		gpLoader.AddComponent<GPLevelLoaderView>();
		GameObject flow = Child(ui, "FlowControllerGO");
		flow.AddComponent<MainScreenSceneLoaderView>();
		flow.AddComponent<SerpeSceneLoaderView>().SerpeGO = Prefab("SerpeRootGO", go => go.AddComponent<SerpeScreenBootRoot>());
		flow.AddComponent<FlowControllerView>().GPLoader = gpLoader;
		Child(ui, "DalravoLoaderGO").AddComponent<DalravoSceneLoaderView>().DalravoScene = Prefab("DalravoRootGO", go => go.AddComponent<DalravoBootRoot>());
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	// A prefab that the scene holds a reference to.
	static GameObject Prefab(string path, System.Action<GameObject> build)
	{
		Resources.Register(path, build);
		return Resources.Load<GameObject>(path);
	}
}
