// Stand-in for the Unity engine: HingeJoint2D, a pivot between two bodies (no physics step here).
namespace UnityEngine
{
	public sealed class HingeJoint2D : AnchoredJoint2D
	{
	}
}
