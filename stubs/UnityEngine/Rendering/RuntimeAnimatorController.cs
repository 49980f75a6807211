// Stand-in for the Unity engine: RuntimeAnimatorController, an Animator's state machine reduced to which clip each
// trigger, state or parameter value starts, and the default clip (DEFAULT_STATE) that plays when the Animator wakes.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		public const string DEFAULT_STATE = "";

		readonly Dictionary<(int, object), AnimationClip> clips = new Dictionary<(int, object), AnimationClip>();

		// The stand-in's own setting: the clip that a trigger or state starts (by name).
		public RuntimeAnimatorController Starts(string triggerOrState, AnimationClip clip) { return Starts(triggerOrState, null, clip); }

		// The clip that a bool or int parameter set to that value starts.
		public RuntimeAnimatorController Starts(string parameter, object value, AnimationClip clip)
		{
			clips[(Animator.StringToHash(parameter), value)] = clip;
			if (string.IsNullOrEmpty(clip.name)) clip.name = parameter + (value == null ? "" : "=" + value);
			return this;
		}

		internal AnimationClip ClipFor(int hash, object value)
		{
			clips.TryGetValue((hash, value), out AnimationClip clip);
			return clip;
		}
	}
}
