// Stand-in for the Unity engine: BoxCollider2D, a rectangle shape.
namespace UnityEngine
{
	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;

		internal override Vector2 WorldExtents
		{
			get
			{
				Vector2 s = WorldScale();
				return new Vector2(size.x * s.x / 2f, size.y * s.y / 2f);
			}
		}
	}
}
