// Stand-in for the Unity engine: Coroutine, an IEnumerator stepped by the player loop (null, WaitForSeconds, WaitForEndOfFrame, another Coroutine, nested IEnumerators).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		static readonly List<Coroutine> running = new List<Coroutine>();

		readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitingFor;
		double resumeAt;
		int yieldedFrame;
		bool done;

		Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine(owner, routine);
			running.Add(c);
			c.Advance();
			return c;
		}

		// Runs the routine up to its next wait; a yielded IEnumerator runs inside it until it ends.
		void Advance()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					break;
				}
				if (!more)
				{
					stack.Pop();
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					stack.Push(nested);
					continue;
				}
				waitingFor = yielded;
				yieldedFrame = Time.frameCount;
				if (yielded is WaitForSeconds w) resumeAt = Time.now + w.seconds;
				return;
			}
			done = true;
			// A routine waiting on this one goes on in the same frame, as in Unity.
			foreach (Coroutine c in running.ToArray())
				if (c.waitingFor == this && !c.done && !c.owner.destroyed) c.Advance();
		}

		// Resumes the routines whose wait is over: the frame's pass, or the end-of-frame pass.
		internal static void Resume(bool endOfFrame)
		{
			foreach (Coroutine c in running.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed)
				{
					c.done = true;
					continue;
				}
				if (endOfFrame != (c.waitingFor is WaitForEndOfFrame)) continue;
				if (!endOfFrame && c.yieldedFrame >= Time.frameCount) continue;
				if (c.waitingFor is WaitForSeconds && Time.now + 1e-6 < c.resumeAt) continue;
				if (c.waitingFor is Coroutine inner && !inner.done) continue;
				c.Advance();
			}
			running.RemoveAll(c => c.done);
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in running)
				if (c.owner == (object)owner) c.done = true;
		}

		internal static void Reset() { running.Clear(); }
	}
}
