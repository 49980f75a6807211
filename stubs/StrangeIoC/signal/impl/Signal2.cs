// Replacement of StrangeIoC: a signal with 2 typed arguments.
using System;

namespace strange.extensions.signal.impl
{
	public class Signal<T1, T2> : BaseSignal
	{
		public override Type[] GetTypes() { return new[] { typeof(T1), typeof(T2) }; }
		public void AddListener(Action<T1, T2> callback) { Add(callback); }
		public void AddOnce(Action<T1, T2> callback) { AddOnceListener(callback); }
		public void RemoveListener(Action<T1, T2> callback) { Remove(callback); }
		public void Dispatch(T1 a1, T2 a2) { DispatchTo(d => ((Action<T1, T2>)d)(a1, a2), new object[] { a1, a2 }); }
	}
}
