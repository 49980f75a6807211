// Stand-in for the Unity engine: FormerlySerializedAsAttribute (the game only names its namespace; no field carries it).
using System;

namespace UnityEngine.Serialization
{
	public class FormerlySerializedAsAttribute : Attribute
	{
	}
}
