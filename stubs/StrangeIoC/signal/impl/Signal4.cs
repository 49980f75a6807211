// Replacement of StrangeIoC: a signal with 4 typed arguments.
using System;

namespace strange.extensions.signal.impl
{
	public class Signal<T1, T2, T3, T4> : BaseSignal
	{
		public override Type[] GetTypes() { return new[] { typeof(T1), typeof(T2), typeof(T3), typeof(T4) }; }
		public void AddListener(Action<T1, T2, T3, T4> callback) { Add(callback); }
		public void AddOnce(Action<T1, T2, T3, T4> callback) { AddOnceListener(callback); }
		public void RemoveListener(Action<T1, T2, T3, T4> callback) { Remove(callback); }
		public void Dispatch(T1 a1, T2 a2, T3 a3, T4 a4) { DispatchTo(d => ((Action<T1, T2, T3, T4>)d)(a1, a2, a3, a4), new object[] { a1, a2, a3, a4 }); }
	}
}
