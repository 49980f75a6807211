// Replacement of StrangeIoC: the error raised when a view finds no context to register with.
using System;

namespace strange.extensions.mediation.api
{
	public class MediationException : Exception
	{
		public MediationException(string message) : base(message) { }
	}
}
