// Replacement of StrangeIoC: a dispatcher (no member is called); declared for the namespace the game imports.
namespace strange.extensions.dispatcher.impl
{
	public class Dispatcher
	{
	}
}
