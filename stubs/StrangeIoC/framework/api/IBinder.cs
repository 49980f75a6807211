// Replacement of StrangeIoC: the base of the binders (no member is called); declared for the namespace the game imports.
namespace strange.framework.api
{
	public interface IBinder
	{
	}
}
