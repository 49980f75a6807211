// Stand-in for the Unity engine: AnchoredJoint2D, a joint with anchor points; holds them.
namespace UnityEngine
{
	public class AnchoredJoint2D : Joint2D
	{
		public Vector2 connectedAnchor { get; set; }
	}
}
