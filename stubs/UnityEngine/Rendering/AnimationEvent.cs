// Stand-in for the Unity engine: AnimationEvent, a method called by name at a time of a clip, with its parameter.
namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
		public int intParameter;
		public float floatParameter;
	}
}
