// Stand-in for the Unity engine: RectTransform, a Transform with a rectangle size and anchored position (held only).
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }

		public Vector2 anchoredPosition { get; set; }

		public Rect rect { get { return new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y); } }
	}
}
