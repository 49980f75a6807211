// Stand-in for the Unity engine: SerializeField, a private field the engine saves with the object.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public sealed class SerializeField : Attribute
	{
	}
}
