// Stand-in for the Unity engine: Collider2D, a 2D shape on a GameObject (no physics step; Physics2D queries read the shapes).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Vector2 offset { get; set; }

		// The shape's half size in the world (scale of the hierarchy applied, rotation ignored).
		internal virtual Vector2 WorldExtents { get { return Vector2.zero; } }

		internal Vector2 WorldCenter
		{
			get
			{
				Vector2 scale = WorldScale();
				return (Vector2)transform.position + new Vector2(offset.x * scale.x, offset.y * scale.y);
			}
		}

		internal Vector2 WorldScale()
		{
			float sx = 1f, sy = 1f;
			for (Transform t = transform; t != null; t = t.parent)
			{
				sx *= t.localScale.x;
				sy *= t.localScale.y;
			}
			return new Vector2(System.Math.Abs(sx), System.Math.Abs(sy));
		}

		public Bounds bounds
		{
			get
			{
				Vector2 e = WorldExtents;
				return new Bounds(WorldCenter, new Vector3(e.x * 2f, e.y * 2f, 0f));
			}
		}

		// The enabled colliders on active GameObjects of the scene (prefabs left out).
		internal static List<Collider2D> Active()
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (GameObject go in Lifecycle.LiveGameObjects())
				if (go.InScene && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider2D collider && collider.enabled) found.Add(collider);
			return found;
		}
	}
}
