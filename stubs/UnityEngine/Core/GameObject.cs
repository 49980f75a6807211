// Stand-in for the Unity engine: GameObject, a node of the scene hierarchy holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		// components[0] is always the Transform.
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		// Set on roots: a prefab/asset (not in the scene), and a root kept across scene loads.
		internal bool isAsset;
		internal bool keepOnLoad;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			isAsset = Lifecycle.CreatingAssets;
			Attach(new Transform());
			Lifecycle.Register(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws UnityException when a script
		/// sets a tag that is not defined in the tag manager.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		/// <summary>
		/// Any int is kept here, whereas Unity accepts only layers 0 to 31.
		/// </summary>
		public int layer { get; set; }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get { return activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// In the loaded scene, not a prefab/asset.
		internal bool InScene { get { return !transform.root.gameObject.isAsset; } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			Lifecycle.Refresh(this);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType))
				return transform.GetType() == componentType ? transform : Transform.Replace(this, componentType);
			Component c = (Component)Activator.CreateInstance(componentType, true);
			Attach(c);
			if (c is MonoBehaviour mb) Lifecycle.Refresh(mb);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found) return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			Collect(found, false, false);
			return found.ToArray();
		}

		// Unity's default: only GameObjects active in the hierarchy are searched.
		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(found, true, true);
			return found.ToArray();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		void Collect<T>(List<T> found, bool children, bool activeOnly)
		{
			if (activeOnly && !activeInHierarchy) return;
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			if (!children) return;
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found, true, activeOnly);
		}

		// Calls the method on every script of this GameObject and of its ancestors (active ones only).
		public void SendMessageUpwards(string methodName)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is MonoBehaviour mb && Lifecycle.Call(mb, methodName)) received = true;
			}
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// The first active GameObject in the scene with this name ("a/b" looks a path up from a root).
		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in Lifecycle.LiveGameObjects())
			{
				if (!go.activeInHierarchy || !go.InScene || go.name != path[path.Length - 1]) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = path.Length - 2; i >= 0 && match; i--)
				{
					t = t.parent;
					match = t != null && t.name == path[i];
				}
				if (match && (!name.StartsWith("/") || t.parent == null)) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		/// <summary>
		/// A tag that is not defined finds nothing here (empty array, or null from
		/// FindGameObjectWithTag), whereas Unity throws UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Lifecycle.LiveGameObjects())
				if (go.activeInHierarchy && go.InScene && go.tag == tag) found.Add(go);
			return found.ToArray();
		}
	}
}
