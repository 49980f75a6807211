// Stand-in for the Unity engine: CircleCollider2D, a circle shape.
namespace UnityEngine
{
	public sealed class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;

		internal float WorldRadius
		{
			get
			{
				Vector2 s = WorldScale();
				return radius * System.Math.Max(s.x, s.y);
			}
		}

		internal override Vector2 WorldExtents { get { return new Vector2(WorldRadius, WorldRadius); } }
	}
}
