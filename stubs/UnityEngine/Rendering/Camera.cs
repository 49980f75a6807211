// Stand-in for the Unity engine: Camera, renders nothing; holds its settings.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
	}
}
