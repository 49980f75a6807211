// Replacement of StrangeIoC: the injection binder's interface (type -> instance bindings of a context).
using strange.extensions.injector.impl;

namespace strange.extensions.injector.api
{
	public interface IInjectionBinder
	{
		T GetInstance<T>();
	}
}
