// Stand-in for the Unity engine: Scene, a loaded scene (its name and its index in the start's table).
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal Scene(string name, int buildIndex)
		{
			this.name = name;
			this.buildIndex = buildIndex;
		}

		public string name { get; }

		public int buildIndex { get; }

		// The scene's root objects (those kept by DontDestroyOnLoad too: the stand-in has one scene).
		public GameObject[] GetRootGameObjects()
		{
			return System.Array.FindAll(Lifecycle.LiveGameObjects(), go => go.InScene && go.transform.parent == null);
		}
	}
}
