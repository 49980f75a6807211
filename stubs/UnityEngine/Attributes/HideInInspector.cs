// Stand-in for the Unity engine: HideInInspector, a member the inspector does not show.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}
