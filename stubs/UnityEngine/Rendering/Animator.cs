// Stand-in for the Unity engine: Animator. Animates nothing; holds its parameters, state and speed, and plays the
// events of the clip that a trigger, a parameter or Play starts, as given by its controller (RuntimeAnimatorController):
// on the engine clock, at each event's time (scaled by speed, paused while disabled or inactive) the event's method is
// called on the scripts of the Animator's GameObject. The controller's default clip plays each time the Animator
// becomes active. A new clip ends the one playing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		// Every Animator made (in the scene or not), ticked once a frame.
		static readonly List<Animator> all = new List<Animator>();

		static Animator()
		{
			PlayerLoop.OnFrame += Tick;
			PlayerLoop.OnReset += all.Clear;
		}

		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		int stateHash;
		AnimationClip playing;
		float clipTime;
		int nextEvent;
		bool wasLive;

		public Animator() { all.Add(this); }

		public float speed { get; set; } = 1f;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public static int StringToHash(string name)
		{
			uint h = 2166136261u;
			foreach (char c in name) h = (h ^ c) * 16777619u;
			return (int)h;
		}

		public void SetTrigger(string name) { SetTrigger(StringToHash(name)); }
		public void SetTrigger(int id) { parameters[id] = true; Start(id, null); }
		public void ResetTrigger(string name) { parameters[StringToHash(name)] = false; }
		public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; Start(StringToHash(name), value); }
		public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }
		public void SetInteger(int id, int value) { parameters[id] = value; Start(id, value); }

		public void Play(string stateName) { Play(StringToHash(stateName)); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName)); }
		public void Play(int stateNameHash) { stateHash = stateNameHash; Start(stateNameHash, null); }

		bool Live { get { return isActiveAndEnabled && gameObject.InScene; } }

		// The controller's clip for that trigger, parameter value or state, if it has one, starts from its beginning.
		void Start(int hash, object value)
		{
			AnimationClip clip = runtimeAnimatorController?.ClipFor(hash, value);
			if (clip == null) return;
			playing = clip;
			clipTime = 0f;
			nextEvent = 0;
			wasLive |= Live;
		}

		static void Tick()
		{
			all.RemoveAll(a => a.destroyed || (object)a.gameObject == null || a.gameObject.destroyed);
			foreach (Animator animator in all.ToArray()) animator.Advance();
		}

		void Advance()
		{
			bool live = Live;
			bool cameLive = live && !wasLive;
			wasLive = live;
			// The default clip of an object that just came in plays from the next frame, once the object has started.
			if (cameLive && playing == null)
			{
				Start(StringToHash(RuntimeAnimatorController.DEFAULT_STATE), null);
				return;
			}
			if (!live || playing == null) return;
			clipTime += Time.deltaTime * speed;
			AnimationClip clip = playing;
			while (playing == clip && nextEvent < clip.events.Length && clip.events[nextEvent].time <= clipTime + 1e-4f)
				Raise(clip.events[nextEvent++]);
			if (playing == clip && nextEvent >= clip.events.Length) playing = null;
		}

		// As the engine calls an animation event: the method of that name on each script of this GameObject, with the
		// event's parameter of the type the method takes.
		void Raise(AnimationEvent e)
		{
			bool received = false;
			foreach (Component c in gameObject.components.ToArray())
			{
				if (!(c is MonoBehaviour script)) continue;
				MethodInfo method = EventMethod(script.GetType(), e.functionName);
				if (method == null) continue;
				received = true;
				ParameterInfo[] ps = method.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { ps[0].ParameterType == typeof(string) ? e.stringParameter
					: ps[0].ParameterType == typeof(int) ? e.intParameter : (object)e.floatParameter };
				try
				{
					method.Invoke(script, args);
				}
				catch (TargetInvocationException ex)
				{
					Debug.LogException(ex.InnerException ?? ex);
				}
			}
			if (!received) Debug.LogError("AnimationEvent '" + e.functionName + "' on animation '" + playing?.name + "' has no receiver! " + gameObject.name);
		}

		static MethodInfo EventMethod(System.Type type, string name)
		{
			for (System.Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters().Length <= 1) return m;
			return null;
		}
	}
}
