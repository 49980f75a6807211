// Stand-in for the Unity engine: Canvas, the root of a UI; holds its sorting and camera.
namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public bool overrideSorting { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingLayerID { get; set; }
		public int sortingOrder { get; set; }
		public Camera worldCamera { get; set; }
	}
}
