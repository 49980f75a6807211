// Replacement of StrangeIoC: the event dispatcher (no member is called); declared for the namespace the game imports.
namespace strange.extensions.dispatcher.eventdispatcher.impl
{
	public class EventDispatcher
	{
	}
}
