// Stand-in for the Unity engine: the scene's bookkeeping behind the player loop (objects, script messages, Invoke, deferred Destroy).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Lifecycle
	{
		sealed class Pending
		{
			public Object target;
			public string method;
			public double due;
		}

		static readonly List<GameObject> gameObjects = new List<GameObject>();
		static readonly List<Pending> destroys = new List<Pending>();
		static readonly List<Pending> invokes = new List<Pending>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		// While set, new GameObjects are prefabs/assets outside the scene (Resources builds them).
		internal static bool CreatingAssets;
		// While above zero (a scene is being built), Awake/OnEnable wait until the build ends.
		internal static int Suspended;

		internal static void Register(GameObject go) { gameObjects.Add(go); }

		// Every GameObject not destroyed, in creation order.
		internal static GameObject[] LiveGameObjects()
		{
			gameObjects.RemoveAll(g => g.destroyed);
			return gameObjects.ToArray();
		}

		// Scripts that are awake, enabled and on an active GameObject of the scene.
		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in LiveGameObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb && mb.isOn) list.Add(mb);
			return list;
		}

		// Brings a script's state in line with its GameObject: Awake once when first active, then OnEnable/OnDisable.
		internal static void Refresh(MonoBehaviour mb)
		{
			if (Suspended > 0 || mb.destroyed) return;
			if (!mb.awoken && Live(mb))
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
			bool live = Live(mb);
			if (!live) Coroutine.StopAll(mb);
			bool on = live && mb.awoken && mb.isEnabled;
			if (on == mb.isOn) return;
			mb.isOn = on;
			Call(mb, on ? "OnEnable" : "OnDisable");
		}

		internal static void Refresh(GameObject go)
		{
			if (Suspended > 0 || go.destroyed) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) Refresh(mb);
			foreach (Transform child in go.transform.children.ToArray())
				Refresh(child.gameObject);
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.gameObject.activeInHierarchy && mb.gameObject.InScene; }

		// Calls the script's own method of that name (any visibility, the most derived one); false when it has none.
		internal static bool Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Method(mb.GetType(), name, args.Length);
			if (m == null) return false;
			try
			{
				m.Invoke(mb, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters().Length == argCount && !m.ContainsGenericParameters) { found = m; break; }
				if (found != null) break;
			}
			methods[key] = found;
			return found;
		}

		// Start, once, before a script's first Update (also for scripts that appear during the Starts).
		internal static void RunStarts()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				List<MonoBehaviour> waiting = Running().FindAll(mb => !mb.started);
				if (waiting.Count == 0) return;
				foreach (MonoBehaviour mb in waiting)
				{
					if (!mb.isOn || mb.started) continue;
					mb.started = true;
					Call(mb, "Start");
				}
			}
		}

		// Sends the message to every running script that has started.
		internal static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.isOn && mb.started) Call(mb, message, args);
		}

		internal static void ScheduleInvoke(MonoBehaviour mb, string method, double due)
		{
			invokes.Add(new Pending { target = mb, method = method, due = due });
		}

		internal static void RunInvokes()
		{
			List<Pending> dueNow = invokes.FindAll(p => p.due <= Time.now + 1e-6);
			dueNow.Sort((a, b) => a.due.CompareTo(b.due));
			foreach (Pending p in dueNow)
			{
				invokes.Remove(p);
				if (p.target.destroyed) continue;
				if (!Call((MonoBehaviour)p.target, p.method))
					Debug.LogError("Trying to Invoke method: " + p.target.GetType().Name + "." + p.method + " couldn't be called.");
			}
		}

		internal static void ScheduleDestroy(Object obj, double due)
		{
			destroys.Add(new Pending { target = obj, due = due });
		}

		// The Destroys that are due, at the end of the frame.
		internal static void RunDestroys()
		{
			for (int pass = 0; pass < 100; pass++)
			{
				List<Pending> dueNow = destroys.FindAll(p => p.due <= Time.now + 1e-6);
				if (dueNow.Count == 0) return;
				foreach (Pending p in dueNow)
				{
					destroys.Remove(p);
					DestroyNow(p.target);
				}
			}
		}

		// OnDisable then OnDestroy for the scripts concerned; the object leaves the hierarchy and compares equal to null.
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			List<Component> parts = new List<Component>();
			GameObject go = obj as GameObject;
			bool wholeObject = go is not null;
			if (wholeObject) CollectTree(go, parts);
			else if (obj is Component c) parts.Add(c);
			foreach (Component c in parts)
				if (c is MonoBehaviour mb && mb.isOn && !mb.destroyed)
				{
					mb.isOn = false;
					Call(mb, "OnDisable");
				}
			foreach (Component c in parts)
				if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
			foreach (Component c in parts)
			{
				c.destroyed = true;
				c.gameObject.destroyed |= wholeObject;
				if (c is MonoBehaviour mb) Coroutine.StopAll(mb);
			}
			invokes.RemoveAll(p => p.target.destroyed);
			obj.destroyed = true;
			if (wholeObject)
			{
				Transform parent = go.transform.parent;
				if ((object)parent != null) parent.children.Remove(go.transform);
			}
			else if (obj is Component comp) comp.gameObject.components.Remove(comp);
		}

		static void CollectTree(GameObject go, List<Component> parts)
		{
			parts.AddRange(go.components);
			foreach (Transform child in go.transform.children)
				CollectTree(child.gameObject, parts);
		}

		internal static void Reset()
		{
			foreach (GameObject go in gameObjects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			gameObjects.Clear();
			destroys.Clear();
			invokes.Clear();
			CreatingAssets = false;
			Suspended = 0;
		}
	}
}
