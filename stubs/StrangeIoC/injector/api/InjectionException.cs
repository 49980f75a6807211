// Replacement of StrangeIoC: the error raised when the injector cannot give an instance (names the type).
using System;

namespace strange.extensions.injector.api
{
	public class InjectionException : Exception
	{
		public InjectionException(string message) : base(message) { }
	}
}
