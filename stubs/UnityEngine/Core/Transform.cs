// Stand-in for the Unity engine: Transform, a GameObject's place in the hierarchy (world position = parent's position + local; rotation and scale are kept local).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = localRotation.eulerAngles;
			localRotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}

		public Transform parent { get { return parentTransform; } set { SetParent(value); } }

		internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		// Keeps the world position, as Unity's default does.
		public void SetParent(Transform newParent)
		{
			if ((object)newParent == parentTransform) return;
			Vector3 world = position;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			position = world;
			Lifecycle.Refresh(gameObject);
		}

		// Joins a parent as is, without moving or waking anything (Instantiate builds copies so).
		internal void AttachTo(Transform newParent)
		{
			parentTransform = newParent;
			newParent.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public void SetAsLastSibling()
		{
			if (parentTransform == null) return;
			parentTransform.children.Remove(this);
			parentTransform.children.Add(this);
		}

		// A child by name, or a path of names "a/b" down the hierarchy; inactive children too.
		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Transform FindChild(string n) { return Find(n); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		// AddComponent of a Transform kind (RectTransform) takes the plain Transform's place.
		internal static Transform Replace(GameObject go, Type kind)
		{
			Transform old = go.transform;
			Transform t = (Transform)Activator.CreateInstance(kind, true);
			t.gameObject = go;
			go.components[0] = t;
			t.localPosition = old.localPosition;
			t.localRotation = old.localRotation;
			t.localScale = old.localScale;
			t.parentTransform = old.parentTransform;
			if (t.parentTransform != null) t.parentTransform.children[t.parentTransform.children.IndexOf(old)] = t;
			t.children = old.children;
			foreach (Transform child in t.children) child.parentTransform = t;
			old.destroyed = true;
			return t;
		}
	}
}
