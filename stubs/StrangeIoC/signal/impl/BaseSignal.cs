// Replacement of StrangeIoC: the listener lists shared by Signal and Signal<T…>; a dispatch calls the listeners present when it starts.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.impl
{
	public class BaseSignal : IBaseSignal
	{
		readonly List<Delegate> listeners = new List<Delegate>();
		readonly List<Delegate> onceListeners = new List<Delegate>();
		readonly List<Action<IBaseSignal, object[]>> baseListeners = new List<Action<IBaseSignal, object[]>>();

		public virtual Type[] GetTypes()
		{
			return Type.EmptyTypes;
		}

		public void AddListener(Action<IBaseSignal, object[]> callback)
		{
			if (!baseListeners.Contains(callback)) baseListeners.Add(callback);
		}

		public void RemoveListener(Action<IBaseSignal, object[]> callback)
		{
			baseListeners.Remove(callback);
		}

		protected void Add(Delegate callback)
		{
			if (callback != null && !listeners.Contains(callback)) listeners.Add(callback);
		}

		protected void AddOnceListener(Delegate callback)
		{
			if (callback != null && !onceListeners.Contains(callback)) onceListeners.Add(callback);
		}

		protected void Remove(Delegate callback)
		{
			listeners.Remove(callback);
			onceListeners.Remove(callback);
		}

		/// <param name="invoke">Calls one typed listener with the typed arguments.</param>
		protected void DispatchTo(Action<Delegate> invoke, object[] args)
		{
			Delegate[] now = listeners.ToArray();
			Delegate[] once = onceListeners.ToArray();
			onceListeners.Clear();
			foreach (Delegate d in now) invoke(d);
			foreach (Delegate d in once) invoke(d);
			foreach (Action<IBaseSignal, object[]> b in baseListeners.ToArray()) b(this, args);
		}
	}
}
