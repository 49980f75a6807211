// Stand-in for the Unity engine: DistanceJoint2D, keeps two bodies apart (no physics step here).
namespace UnityEngine
{
	public sealed class DistanceJoint2D : AnchoredJoint2D
	{
		public float distance { get; set; }
		public bool maxDistanceOnly { get; set; }
	}
}
