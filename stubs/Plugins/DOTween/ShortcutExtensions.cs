// Stand-in for DOTween (DG.Tweening): the DO… shortcuts that tween a Transform, Camera, UI graphic or sprite renderer.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		#region Transform

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return VectorTo(target, () => target.position, v => target.position = TweenValues.Snap(v, snapping), endValue, duration);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return VectorTo(target, () => target.localPosition, v => target.localPosition = TweenValues.Snap(v, snapping), endValue, duration);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () =>
			{
				float from = target.localPosition.x;
				return p =>
				{
					Vector3 v = target.localPosition;
					target.localPosition = TweenValues.Snap(new Vector3(TweenValues.Lerp(from, endValue, p), v.y, v.z), snapping);
				};
			});
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () =>
			{
				float from = target.localPosition.y;
				return p =>
				{
					Vector3 v = target.localPosition;
					target.localPosition = TweenValues.Snap(new Vector3(v.x, TweenValues.Lerp(from, endValue, p), v.z), snapping);
				};
			});
		}

		// A jump to endValue: numJumps arcs of height jumpPower on the way.
		public static Tweener DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.position;
				return p =>
				{
					Vector3 v = TweenValues.Lerp(from, endValue, p);
					float arc = p >= 1f ? 0f : System.MathF.Abs(System.MathF.Sin(p * System.Math.Max(1, numJumps) * System.MathF.PI)) * jumpPower;
					target.position = TweenValues.Snap(new Vector3(v.x, v.y + arc, v.z), snapping);
				};
			});
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return VectorTo(target, () => target.localScale, v => target.localScale = v, endValue, duration);
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.eulerAngles;
				Vector3 to = TweenValues.RotationEnd(from, endValue, mode);
				return p => target.eulerAngles = TweenValues.Lerp(from, to, p);
			});
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localEulerAngles;
				Vector3 to = TweenValues.RotationEnd(from, endValue, mode);
				return p => target.localEulerAngles = TweenValues.Lerp(from, to, p);
			});
		}

		// Moves along the waypoints, starting from the current position (pathMode, resolution and gizmoColor only
		// concern orientation and drawing, which nothing here does).
		public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.position;
				return p => target.position = TweenValues.PathAt(from, path, pathType, p);
			});
		}

		public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localPosition;
				return p => target.localPosition = TweenValues.PathAt(from, path, pathType, p);
			});
		}

		// Swings the scale toward start + punch and back, ending at the start scale.
		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localScale;
				return p => target.localScale = TweenValues.Add(from, TweenValues.PunchAt(punch, vibrato, elasticity, p));
			});
		}

		// Shakes the local position around its start, ending there (randomness is not modelled).
		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
		{
			return ShakeLocalPosition(target, target, duration, new Vector3(strength, strength, strength), vibrato, snapping, fadeOut);
		}

		// Shakes the local angles around their start, ending there (randomness is not modelled).
		public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
		{
			return target.DOShakeRotation(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
		}

		public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localEulerAngles;
				Vector3[] offsets = TweenValues.ShakeOffsets(duration, strength, vibrato, fadeOut);
				return p => target.localEulerAngles = TweenValues.Add(from, TweenValues.OffsetAt(offsets, p));
			});
		}

		#endregion

		#region Camera

		// Shakes the camera's local position around its start, ending there.
		public static Tweener DOShakePosition(this Camera target, float duration, float strength = 3f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
		{
			return ShakeLocalPosition(target, target.transform, duration, new Vector3(strength, strength, strength), vibrato, false, fadeOut);
		}

		#endregion

		#region UI and sprites

		public static Tweener DOFade(this Graphic target, float endValue, float duration)
		{
			return AlphaTo(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOColor(this Graphic target, Color endValue, float duration)
		{
			return ColorTo(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOFillAmount(this Image target, float endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				float from = target.fillAmount;
				return p => target.fillAmount = TweenValues.Lerp(from, endValue, p);
			});
		}

		public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
		{
			return AlphaTo(target, () => target.color, c => target.color = c, endValue, duration);
		}

		#endregion

		#region Any component's tweens

		// Sends every tween of this target to its end (OnComplete called); returns how many.
		public static int DOComplete(this Component target, bool withCallbacks = false)
		{
			var tweens = TweenManager.WithTarget(target);
			foreach (Tween t in tweens) t.Complete();
			return tweens.Count;
		}

		// Kills every tween of this target where it is (or at its end with complete); returns how many.
		public static int DOKill(this Component target, bool complete = false)
		{
			var tweens = TweenManager.WithTarget(target);
			foreach (Tween t in tweens) t.Kill(complete);
			return tweens.Count;
		}

		#endregion

		// The value read by get goes from where it is at the start to endValue (the shortcuts of every kind of target share these).
		internal static Tweener VectorTo(object target, Func<Vector3> get, Action<Vector3> set, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = get();
				return p => set(TweenValues.Lerp(from, endValue, p));
			});
		}

		internal static Tweener ColorTo(object target, Func<Color> get, Action<Color> set, Color endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Color from = get();
				return p => set(TweenValues.Lerp(from, endValue, p));
			});
		}

		// Only the alpha moves; the colour's other channels stay as they are at each step.
		internal static Tweener AlphaTo(object target, Func<Color> get, Action<Color> set, float endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				float from = get().a;
				return p =>
				{
					Color c = get();
					set(new Color(c.r, c.g, c.b, TweenValues.Lerp(from, endValue, p)));
				};
			});
		}

		private static Tweener ShakeLocalPosition(object target, Transform transform, float duration, Vector3 strength, int vibrato, bool snapping, bool fadeOut)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = transform.localPosition;
				Vector3[] offsets = TweenValues.ShakeOffsets(duration, strength, vibrato, fadeOut);
				return p => transform.localPosition = TweenValues.Snap(TweenValues.Add(from, TweenValues.OffsetAt(offsets, p)), snapping);
			});
		}
	}
}
