// Stand-in for the Unity engine: SpriteRenderer, holds its colour.
namespace UnityEngine
{
	public sealed class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}
}
