// Replacement of StrangeIoC: the command binder's interface (no member is called); declared for the namespace the game imports.
namespace strange.extensions.command.api
{
	public interface ICommandBinder
	{
	}
}
