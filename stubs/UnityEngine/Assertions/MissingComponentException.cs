// Stand-in for the Unity engine: MissingComponentException, a needed component is not there.
using System;

namespace UnityEngine
{
	public class MissingComponentException : Exception
	{
		public MissingComponentException(string message) : base(message) { }
	}
}
