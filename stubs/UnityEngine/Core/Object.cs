// Stand-in for the Unity engine: UnityEngine.Object, the base of every engine object (a destroyed one compares equal to null).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		// A component's name is its GameObject's name.
		public string name
		{
			get
			{
				Component c = this as Component;
				return c != null && (object)c.gameObject != null ? c.gameObject.name : objectName;
			}
			set
			{
				Component c = this as Component;
				if (c != null && (object)c.gameObject != null) c.gameObject.name = value;
				else objectName = value;
			}
		}

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }

		static bool IsDead(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsDead(a) || IsDead(b)) return IsDead(a) && IsDead(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsDead(o); }

		public static Object Instantiate(Object original) { return ObjectCloner.Clone(original, null); }

		public static T Instantiate<T>(T original) where T : Object { return (T)ObjectCloner.Clone(original, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ObjectCloner.Clone(original, t => { t.position = position; t.rotation = rotation; });
		}

		// Unity destroys at the end of the frame (or after t seconds).
		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (!IsDead(obj)) Lifecycle.ScheduleDestroy(obj, Time.time + t);
		}

		// The root of the object survives SceneManager.LoadScene.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Lifecycle.LiveGameObjects())
			{
				if (!go.activeInHierarchy || !go.InScene) continue;
				if (go is T g) return g;
				foreach (Component c in go.components)
					if (c is T found) return found;
			}
			return null;
		}
	}
}
