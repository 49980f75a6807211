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
	}
}
