// Stand-in for the Unity engine: UnityEvent, the callbacks a scene wires to an event (a button's click), called in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call) { calls.Add(call); }

		public void RemoveListener(UnityAction call) { calls.Remove(call); }

		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray()) call();
		}
	}
}
