// Stand-in for the Unity engine: the copying behind Object.Instantiate (a GameObject tree with its components, as Unity's serialization copies them).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class ObjectCloner
	{
		const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		// A GameObject or a component's GameObject is copied whole (references inside the tree point at the copies),
		// placed, then woken; any other object is copied memberwise.
		internal static Object Clone(Object original, Action<Transform> place)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// Copied memberwise, so lists and nested objects stay shared with the original.
				// Unity copies such an object's serialized data instead.
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(source, null, map);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c) CopyFields(c, pair.Value, c.GetType(), map, 0);
			place?.Invoke(root.transform);
			Lifecycle.Refresh(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			Transform from = source.transform;
			Transform t = from.GetType() == typeof(Transform) ? go.transform : Transform.Replace(go, from.GetType());
			go.tag = source.tag;
			go.layer = source.layer;
			go.activeSelfValue = source.activeSelfValue;
			t.localPosition = from.localPosition;
			t.localRotation = from.localRotation;
			t.localScale = from.localScale;
			if (parent != null) t.AttachTo(parent);
			map[source] = go;
			map[from] = t;
			for (int i = 1; i < source.components.Count; i++)
			{
				Component part = source.components[i];
				Component copy = (Component)Activator.CreateInstance(part.GetType(), true);
				if (part is Behaviour b) ((Behaviour)copy).isEnabled = b.isEnabled;
				go.Attach(copy);
				map[part] = copy;
			}
			foreach (Transform child in from.children)
				CopyTree(child.gameObject, t, map);
			return go;
		}

		static bool IsCore(Type t)
		{
			return t == null || t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
				|| t == typeof(MonoBehaviour) || t == typeof(Transform);
		}

		static bool IsEngine(Type t) { return t.Assembly == typeof(Object).Assembly; }

		// Engine types keep all their state; the game's types only what Unity serializes.
		static void CopyFields(object source, object target, Type type, Dictionary<Object, Object> map, int depth)
		{
			for (Type t = type; !IsCore(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(Fields))
					if (IsEngine(t) || Serialized(f))
						f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsNotSerialized || f.IsLiteral) return false;
			bool marked = false;
			foreach (object a in f.GetCustomAttributes(false))
				if (a.GetType().Name == "SerializeField") marked = true;
			return (f.IsPublic || marked) && SerializableType(f.FieldType);
		}

		static bool SerializableType(Type t)
		{
			// Any struct passes here, whether or not it has [Serializable], so its field is copied
			// where Unity would leave it at its default.
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return SerializableType(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return SerializableType(t.GetGenericArguments()[0]);
			return t.IsClass && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && !IsSystem(t)
				&& (IsEngine(t) || t.IsDefined(typeof(SerializableAttribute), false));
		}

		static bool IsSystem(Type t) { return t.Namespace != null && t.Namespace.StartsWith("System"); }

		// Objects inside the copied tree become their copies; arrays, lists and serializable classes are copied.
		static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			// A null field stays null here. Unity's serializer gives a null field of a
			// [Serializable] class a new instance.
			if (value == null) return null;
			if (value is Object o) return map.TryGetValue(o, out Object copied) ? copied : o;
			// A call wired to an object inside the tree calls its copy, as the engine's persistent listeners do.
			if (value is Delegate d && d.Target is Object target && map.TryGetValue(target, out Object targetCopy))
				return Delegate.CreateDelegate(d.GetType(), targetCopy, d.Method);
			Type t = value.GetType();
			if (t.IsValueType || value is string || value is Delegate || depth > 8) return value;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)value) copy.Add(CopyValue(item, map, depth + 1));
				return copy;
			}
			if (IsSystem(t) || !SerializableType(t)) return value;
			object instance;
			try
			{
				// The copy keeps the value's runtime type. Unity, without [SerializeReference],
				// rebuilds it as the field's declared type.
				instance = Activator.CreateInstance(t, true);
			}
			catch (MissingMethodException)
			{
				return value;
			}
			for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
				foreach (FieldInfo f in bt.GetFields(Fields))
					if (IsEngine(bt) || Serialized(f))
						f.SetValue(instance, CopyValue(f.GetValue(value), map, depth + 1));
			return instance;
		}
	}
}
