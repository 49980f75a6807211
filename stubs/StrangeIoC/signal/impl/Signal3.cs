// Replacement of StrangeIoC: a signal with 3 typed arguments.
using System;

namespace strange.extensions.signal.impl
{
	public class Signal<T1, T2, T3> : BaseSignal
	{
		public override Type[] GetTypes() { return new[] { typeof(T1), typeof(T2), typeof(T3) }; }
		public void AddListener(Action<T1, T2, T3> callback) { Add(callback); }
		public void AddOnce(Action<T1, T2, T3> callback) { AddOnceListener(callback); }
		public void RemoveListener(Action<T1, T2, T3> callback) { Remove(callback); }
		public void Dispatch(T1 a1, T2 a2, T3 a3) { DispatchTo(d => ((Action<T1, T2, T3>)d)(a1, a2, a3), new object[] { a1, a2, a3 }); }
	}
}
