// Replacement of StrangeIoC: the base of the dispatchers (no member is called); declared for the namespace the game imports.
namespace strange.extensions.dispatcher.api
{
	public interface IDispatcher
	{
	}
}
