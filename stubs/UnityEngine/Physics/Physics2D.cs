// Stand-in for the Unity engine: Physics2D, shape queries over the colliders in the scene (no simulation).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			return Matching(layerMask, c => DistanceTo(c, point) <= radius);
		}

		public static Collider2D[] OverlapAreaAll(Vector2 pointA, Vector2 pointB, int layerMask)
		{
			Vector2 min = new Vector2(System.Math.Min(pointA.x, pointB.x), System.Math.Min(pointA.y, pointB.y));
			Vector2 max = new Vector2(System.Math.Max(pointA.x, pointB.x), System.Math.Max(pointA.y, pointB.y));
			// The area's point nearest the shape's centre lies in the shape exactly when they overlap.
			return Matching(layerMask, c =>
			{
				Vector2 cc = c.WorldCenter;
				Vector2 p = new Vector2(Mathf.Clamp(cc.x, min.x, max.x), Mathf.Clamp(cc.y, min.y, max.y));
				return DistanceTo(c, p) <= 0f;
			});
		}

		// The nearest collider the ray meets; a ray starting inside a collider hits it at distance 0.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float len = direction.magnitude;
			if (len <= 0f) return hit;
			Vector2 d = direction / len;
			float best = distance;
			foreach (Collider2D c in Matching(layerMask, c => true))
			{
				float t = RayDistance(c, origin, d);
				if (t >= 0f && t <= best)
				{
					best = t;
					hit.collider = c;
				}
			}
			return hit;
		}

		static Collider2D[] Matching(int layerMask, System.Predicate<Collider2D> test)
		{
			List<Collider2D> found = new List<Collider2D>();
			foreach (Collider2D c in Collider2D.Active())
				if ((layerMask & (1 << c.gameObject.layer)) != 0 && test(c)) found.Add(c);
			return found.ToArray();
		}

		// Distance from a point to the collider's shape (0 inside).
		static float DistanceTo(Collider2D c, Vector2 p)
		{
			Vector2 centre = c.WorldCenter;
			CircleCollider2D circle = c as CircleCollider2D;
			if (circle != null) return System.Math.Max(0f, Vector2.Distance(centre, p) - circle.WorldRadius);
			Vector2 e = c.WorldExtents;
			float dx = System.Math.Max(System.Math.Abs(p.x - centre.x) - e.x, 0f);
			float dy = System.Math.Max(System.Math.Abs(p.y - centre.y) - e.y, 0f);
			return (float)System.Math.Sqrt(dx * dx + dy * dy);
		}

		// Distance along the unit direction d to the shape, or -1 when missed.
		static float RayDistance(Collider2D c, Vector2 o, Vector2 d)
		{
			Vector2 centre = c.WorldCenter;
			CircleCollider2D circle = c as CircleCollider2D;
			if (circle != null)
			{
				float r = circle.WorldRadius;
				Vector2 m = o - centre;
				float b = m.x * d.x + m.y * d.y;
				float cc = m.x * m.x + m.y * m.y - r * r;
				if (cc <= 0f) return 0f;
				float disc = b * b - cc;
				if (b > 0f || disc < 0f) return -1f;
				return -b - (float)System.Math.Sqrt(disc);
			}
			Vector2 e = c.WorldExtents;
			float tmin = 0f, tmax = float.MaxValue;
			if (!Slab(o.x, d.x, centre.x - e.x, centre.x + e.x, ref tmin, ref tmax)) return -1f;
			if (!Slab(o.y, d.y, centre.y - e.y, centre.y + e.y, ref tmin, ref tmax)) return -1f;
			return tmin;
		}

		static bool Slab(float o, float d, float lo, float hi, ref float tmin, ref float tmax)
		{
			if (System.Math.Abs(d) < 1e-8f) return o >= lo && o <= hi;
			float t1 = (lo - o) / d, t2 = (hi - o) / d;
			if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
			tmin = System.Math.Max(tmin, t1);
			tmax = System.Math.Min(tmax, t2);
			return tmin <= tmax;
		}
	}
}
