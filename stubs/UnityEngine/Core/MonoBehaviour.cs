// Stand-in for the Unity engine: MonoBehaviour, the base of the game's scripts (messages are called by the player loop).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool isOn;
		internal bool started;

		// Runs the routine at once up to its first yield; Unity refuses it on an inactive GameObject.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			return Coroutine.Start(this, routine);
		}

		// Calls the named method of this script after time seconds.
		public void Invoke(string methodName, float time) { Lifecycle.ScheduleInvoke(this, methodName, Time.time + time); }
	}
}
