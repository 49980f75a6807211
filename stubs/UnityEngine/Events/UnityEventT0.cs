// Stand-in for the Unity engine: UnityEvent<T0>, the one-argument callbacks a scene wires to an event, called in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public abstract class UnityEvent<T0>
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { calls.Add(call); }

		public void RemoveListener(UnityAction<T0> call) { calls.Remove(call); }

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in calls.ToArray()) call(arg0);
		}
	}
}
