// Stand-in for the Unity engine: RaycastHit2D, what a 2D ray hit (nothing when collider is null).
namespace UnityEngine
{
	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}
}
