// Replacement of StrangeIoC: a signal with 1 typed argument.
using System;

namespace strange.extensions.signal.impl
{
	public class Signal<T1> : BaseSignal
	{
		public override Type[] GetTypes() { return new[] { typeof(T1) }; }
		public void AddListener(Action<T1> callback) { Add(callback); }
		public void AddOnce(Action<T1> callback) { AddOnceListener(callback); }
		public void RemoveListener(Action<T1> callback) { Remove(callback); }
		public void Dispatch(T1 a1) { DispatchTo(d => ((Action<T1>)d)(a1), new object[] { a1 }); }
	}
}
