// Stand-in for DOTween (DG.Tweening): the list of running tweens, moved on every frame of the engine clock.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	internal static class TweenManager
	{
		private static readonly List<Tween> running = new List<Tween>();

		// The tweens move once a frame of the engine clock; a reset of the engine drops them.
		static TweenManager()
		{
			PlayerLoop.OnFrame += () => Update(Time.deltaTime);
			PlayerLoop.OnReset += () => running.Clear();
		}

		internal static void Add(Tween t)
		{
			running.Add(t);
		}

		internal static void Remove(Tween t)
		{
			running.Remove(t);
		}

		internal static List<Tween> WithTarget(object target)
		{
			return running.FindAll(t => t.isActive && ReferenceEquals(t.target, target));
		}

		// Moves every playing top-level tween by deltaTime. A tween whose target was destroyed, or whose
		// update fails, is killed (the others go on).
		internal static void Update(float deltaTime)
		{
			foreach (Tween t in running.ToArray())
			{
				if (!t.isActive || !t.isPlaying) continue;
				UnityEngine.Object unityTarget = t.target as UnityEngine.Object;
				if ((object)unityTarget != null && unityTarget == null)
				{
					t.Kill();
					continue;
				}
				t.position += deltaTime;
				try
				{
					t.GotoTime(t.position);
				}
				catch (Exception e)
				{
					Debug.LogWarning("DOTween: a tween was killed because its update failed: " + e.Message);
					t.Kill();
				}
			}
		}
	}
}
