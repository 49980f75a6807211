// Stand-in for the Unity engine: Joint2D, a link to another body; holds it.
namespace UnityEngine
{
	public class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody { get; set; }
	}
}
