// Replacement of StrangeIoC: what every signal offers the command binder: its argument types and a listener given the arguments.
using System;

namespace strange.extensions.signal.api
{
	public interface IBaseSignal
	{
		Type[] GetTypes();
		void AddListener(Action<IBaseSignal, object[]> callback);
		void RemoveListener(Action<IBaseSignal, object[]> callback);
	}
}
