// Stand-in for the Unity engine: Animator, animates nothing; holds its parameters, state and speed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		int stateHash;

		public float speed { get; set; } = 1f;

		public static int StringToHash(string name)
		{
			uint h = 2166136261u;
			foreach (char c in name) h = (h ^ c) * 16777619u;
			return (int)h;
		}

		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetTrigger(int id) { parameters[id] = true; }
		public void ResetTrigger(string name) { parameters[StringToHash(name)] = false; }
		public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }
		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetInteger(int id, int value) { parameters[id] = value; }

		public void Play(string stateName) { Play(StringToHash(stateName)); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName)); }
		public void Play(int stateNameHash) { stateHash = stateNameHash; }
	}
}
