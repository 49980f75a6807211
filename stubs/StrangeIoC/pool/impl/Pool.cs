// Replacement of StrangeIoC: an object pool (no member is called); declared for the namespace the game imports.
namespace strange.extensions.pool.impl
{
	public class Pool<T>
	{
	}
}
