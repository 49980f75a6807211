// Replacement of StrangeIoC: a signal without arguments.
using System;

namespace strange.extensions.signal.impl
{
	public class Signal : BaseSignal
	{
		public void AddListener(Action callback) { Add(callback); }
		public void AddOnce(Action callback) { AddOnceListener(callback); }
		public void RemoveListener(Action callback) { Remove(callback); }
		public void Dispatch() { DispatchTo(d => ((Action)d)(), new object[0]); }
	}
}
