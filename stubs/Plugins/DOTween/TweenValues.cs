// Stand-in for DOTween (DG.Tweening): value helpers shared by the shortcut tweens (lerps, shakes, punches, paths).
using System;
using UnityEngine;

namespace DG.Tweening
{
	internal static class TweenValues
	{
		private static readonly System.Random random = new System.Random();

		// p may leave 0..1 (Back and Elastic eases overshoot).
		public static float Lerp(float a, float b, float p)
		{
			return a + (b - a) * p;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float p)
		{
			return new Vector3(Lerp(a.x, b.x, p), Lerp(a.y, b.y, p), Lerp(a.z, b.z, p));
		}

		public static Color Lerp(Color a, Color b, float p)
		{
			return new Color(Lerp(a.r, b.r, p), Lerp(a.g, b.g, p), Lerp(a.b, b.b, p), Lerp(a.a, b.a, p));
		}

		public static Vector3 Add(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 Scale(Vector3 a, float f)
		{
			return new Vector3(a.x * f, a.y * f, a.z * f);
		}

		public static Vector3 Snap(Vector3 v, bool snapping)
		{
			return snapping ? new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z)) : v;
		}

		// The end angles of a rotation: Fast takes each axis the shortest way, FastBeyond360 the whole difference.
		public static Vector3 RotationEnd(Vector3 start, Vector3 end, RotateMode mode)
		{
			if (mode == RotateMode.FastBeyond360) return end;
			return new Vector3(start.x + DeltaAngle(start.x, end.x), start.y + DeltaAngle(start.y, end.y), start.z + DeltaAngle(start.z, end.z));
		}

		private static float DeltaAngle(float from, float to)
		{
			float d = (to - from) % 360f;
			if (d > 180f) d -= 360f;
			if (d < -180f) d += 360f;
			return d;
		}

		// Offsets of a shake: about vibrato per second, random in each axis within strength, the last one zero;
		// with fadeOut they shrink toward the end.
		public static Vector3[] ShakeOffsets(float duration, Vector3 strength, int vibrato, bool fadeOut)
		{
			int count = Math.Max(2, (int)(vibrato * duration));
			Vector3[] offsets = new Vector3[count + 1];
			for (int i = 0; i < count; i++)
			{
				float f = fadeOut ? 1f - (float)i / count : 1f;
				offsets[i] = new Vector3(RandomSigned() * strength.x * f, RandomSigned() * strength.y * f, RandomSigned() * strength.z * f);
			}
			offsets[count] = new Vector3(0f, 0f, 0f);
			return offsets;
		}

		// The offset at progress p along offsets (starting from zero).
		public static Vector3 OffsetAt(Vector3[] offsets, float p)
		{
			if (p <= 0f) return new Vector3(0f, 0f, 0f);
			if (p >= 1f) return offsets[offsets.Length - 1];
			float f = p * offsets.Length;
			int i = (int)f;
			Vector3 from = i == 0 ? new Vector3(0f, 0f, 0f) : offsets[i - 1];
			return Lerp(from, offsets[i], f - i);
		}

		// A punch: goes toward punch and back vibrato times, damped to zero at the end; elasticity (0..1) is how
		// far it swings past the start.
		public static Vector3 PunchAt(Vector3 punch, int vibrato, float elasticity, float p)
		{
			if (p <= 0f || p >= 1f) return new Vector3(0f, 0f, 0f);
			float wave = MathF.Sin(p * Math.Max(1, vibrato) * MathF.PI) * (1f - p);
			if (wave < 0f) wave *= elasticity;
			return Scale(punch, wave);
		}

		// The point at progress p along a path from start through waypoints (uniform over its length).
		public static Vector3 PathAt(Vector3 start, Vector3[] waypoints, PathType pathType, float p)
		{
			Vector3[] points = new Vector3[waypoints.Length + 1];
			points[0] = start;
			Array.Copy(waypoints, 0, points, 1, waypoints.Length);
			if (points.Length == 1) return start;
			float[] lengths = new float[points.Length - 1];
			float total = 0f;
			for (int i = 0; i < lengths.Length; i++)
			{
				Vector3 d = Add(points[i + 1], Scale(points[i], -1f));
				lengths[i] = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
				total += lengths[i];
			}
			if (p >= 1f) return points[points.Length - 1];
			float target = Math.Max(0f, p) * total;
			int seg = 0;
			while (seg < lengths.Length - 1 && target > lengths[seg])
			{
				target -= lengths[seg];
				seg++;
			}
			float t = lengths[seg] <= 0f ? 1f : Math.Min(1f, target / lengths[seg]);
			if (pathType == PathType.Linear) return Lerp(points[seg], points[seg + 1], t);
			Vector3 p0 = points[Math.Max(0, seg - 1)];
			Vector3 p1 = points[seg];
			Vector3 p2 = points[seg + 1];
			Vector3 p3 = points[Math.Min(points.Length - 1, seg + 2)];
			return new Vector3(CatmullRom(p0.x, p1.x, p2.x, p3.x, t), CatmullRom(p0.y, p1.y, p2.y, p3.y, t), CatmullRom(p0.z, p1.z, p2.z, p3.z, t));
		}

		private static float CatmullRom(float p0, float p1, float p2, float p3, float t)
		{
			return 0.5f * (2f * p1 + (-p0 + p2) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t * t + (-p0 + 3f * p1 - 3f * p2 + p3) * t * t * t);
		}

		private static float RandomSigned()
		{
			lock (random) return (float)(random.NextDouble() * 2.0 - 1.0);
		}
	}
}
