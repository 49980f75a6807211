// Stand-in for the Unity engine: Rigidbody2D, a body the (absent) physics step would move; holds its settings.
namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public bool isKinematic { get; set; }
	}
}
